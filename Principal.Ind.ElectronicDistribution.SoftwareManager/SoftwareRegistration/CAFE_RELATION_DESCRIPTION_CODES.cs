using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.SoftwareRegistration
{
  [System.SerializableAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:principal.com:schemas:ind:cafe:2011-09-24")]
  public enum CAFE_RELATION_DESCRIPTION_CODES
  {
    [System.Xml.Serialization.XmlEnumAttribute("0001")]
    Item0001,

    [System.Xml.Serialization.XmlEnumAttribute("0002")]
    Item0002,

    [System.Xml.Serialization.XmlEnumAttribute("0003")]
    Item0003,

    [System.Xml.Serialization.XmlEnumAttribute("0004")]
    Item0004,

    [System.Xml.Serialization.XmlEnumAttribute("0005")]
    Item0005,

    [System.Xml.Serialization.XmlEnumAttribute("0006")]
    Item0006,

    [System.Xml.Serialization.XmlEnumAttribute("0007")]
    Item0007,

    [System.Xml.Serialization.XmlEnumAttribute("0008")]
    Item0008,

    [System.Xml.Serialization.XmlEnumAttribute("0009")]
    Item0009,

    [System.Xml.Serialization.XmlEnumAttribute("0010")]
    Item0010,

    [System.Xml.Serialization.XmlEnumAttribute("0011")]
    Item0011,

    [System.Xml.Serialization.XmlEnumAttribute("0012")]
    Item0012,

    [System.Xml.Serialization.XmlEnumAttribute("0013")]
    Item0013,

    [System.Xml.Serialization.XmlEnumAttribute("0014")]
    Item0014,

    [System.Xml.Serialization.XmlEnumAttribute("0015")]
    Item0015,

    [System.Xml.Serialization.XmlEnumAttribute("0016")]
    Item0016,

    [System.Xml.Serialization.XmlEnumAttribute("0017")]
    Item0017,

    [System.Xml.Serialization.XmlEnumAttribute("0018")]
    Item0018,

    [System.Xml.Serialization.XmlEnumAttribute("0019")]
    Item0019,

    [System.Xml.Serialization.XmlEnumAttribute("0020")]
    Item0020,

    [System.Xml.Serialization.XmlEnumAttribute("0021")]
    Item0021,

    [System.Xml.Serialization.XmlEnumAttribute("0022")]
    Item0022,

    [System.Xml.Serialization.XmlEnumAttribute("0023")]
    Item0023,
  }
}

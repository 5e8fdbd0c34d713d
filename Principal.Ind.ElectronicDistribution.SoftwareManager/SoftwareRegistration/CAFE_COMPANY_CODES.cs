using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.SoftwareRegistration
{
  [System.SerializableAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:principal.com:schemas:ind:cafe:2011-09-24")]
  public enum CAFE_COMPANY_CODES
  {
    [System.Xml.Serialization.XmlEnumAttribute("0001")]
    Item0001,

    [System.Xml.Serialization.XmlEnumAttribute("0010")]
    Item0010,

    [System.Xml.Serialization.XmlEnumAttribute("0015")]
    Item0015,

    [System.Xml.Serialization.XmlEnumAttribute("0019")]
    Item0019,

    [System.Xml.Serialization.XmlEnumAttribute("0020")]
    Item0020,

    [System.Xml.Serialization.XmlEnumAttribute("0029")]
    Item0029,

    [System.Xml.Serialization.XmlEnumAttribute("0030")]
    Item0030,

    [System.Xml.Serialization.XmlEnumAttribute("0040")]
    Item0040,

    [System.Xml.Serialization.XmlEnumAttribute("0050")]
    Item0050,

    [System.Xml.Serialization.XmlEnumAttribute("0060")]
    Item0060,

    [System.Xml.Serialization.XmlEnumAttribute("0070")]
    Item0070,
  }
}

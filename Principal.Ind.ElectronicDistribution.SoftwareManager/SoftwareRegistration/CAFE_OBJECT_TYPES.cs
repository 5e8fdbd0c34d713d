using System;
using System.Xml.Serialization;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.SoftwareRegistration
{
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:principal.com:schemas:ind:cafe:2011-09-24")]
	public enum CAFE_OBJECT_TYPES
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
	}
}

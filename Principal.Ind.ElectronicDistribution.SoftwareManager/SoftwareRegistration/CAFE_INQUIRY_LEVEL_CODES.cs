using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.SoftwareRegistration
{
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:principal.com:schemas:ind:cafe:2011-09-24")]
	public enum CAFE_INQUIRY_LEVEL_CODES
	{
		[System.Xml.Serialization.XmlEnumAttribute("1")]
		Item1,

		[System.Xml.Serialization.XmlEnumAttribute("2")]
		Item2,

		[System.Xml.Serialization.XmlEnumAttribute("3")]
		Item3,
	}
}

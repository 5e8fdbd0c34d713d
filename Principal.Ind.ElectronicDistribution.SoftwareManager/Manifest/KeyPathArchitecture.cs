using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:xmlns:principal-com:software-manifest")]
	public enum KeyPathArchitecture
	{

		x86,
		x64,
	}
}

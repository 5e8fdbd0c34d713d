// Stand-in for WSE 3.0 (Microsoft.Web.Services3), which no package registry serves: only the members
// that TELTABEX.IS.ALVERO.Soap.Policy and RegistrationService call.
using System.Xml;

namespace Microsoft.Web.Services3
{
	/// <summary>
	/// A SOAP 1.1 envelope held as an XML document, with its Header and Body elements.
	/// </summary>
	public class SoapEnvelope : XmlDocument
	{
		public const string NamespaceURI = "http://schemas.xmlsoap.org/soap/envelope/";

		public SoapEnvelope()
		{
			XmlElement envelope = CreateElement("soap", "Envelope", NamespaceURI);
			AppendChild(envelope);
			envelope.AppendChild(CreateElement("soap", "Header", NamespaceURI));
			envelope.AppendChild(CreateElement("soap", "Body", NamespaceURI));
		}

		public XmlElement Header
		{
			get { return Child("Header"); }
		}

		public XmlElement Body
		{
			get { return Child("Body"); }
		}

		private XmlElement Child(string name)
		{
			foreach (XmlNode node in DocumentElement.ChildNodes)
			{
				if (node.LocalName == name && node.NamespaceURI == NamespaceURI)
					return (XmlElement)node;
			}
			return null;
		}
	}

	/// <summary>
	/// A step that works on an envelope on its way in or out.
	/// </summary>
	public abstract class SoapFilter
	{
		public abstract void ProcessMessage(SoapEnvelope envelope);
	}
}

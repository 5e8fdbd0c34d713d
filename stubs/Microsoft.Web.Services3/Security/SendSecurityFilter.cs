// Stand-in for WSE 3.0 (Microsoft.Web.Services3.Security): the WS-Security header of an outgoing message.
using System;
using System.Xml;

namespace Microsoft.Web.Services3.Security
{
	/// <summary>
	/// The wsse:Security header of a message, for one actor.
	/// </summary>
	public class Security
	{
		public const string NamespaceURI = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

		public Security(string actor)
		{
			Actor = actor;
		}

		public string Actor { get; private set; }

		/// <summary>
		/// The header element, written into the envelope's header.
		/// </summary>
		public XmlElement GetXml(XmlDocument document)
		{
			XmlElement element = document.CreateElement("wsse", "Security", NamespaceURI);
			if (!string.IsNullOrEmpty(Actor))
				element.SetAttribute("actor", SoapEnvelope.NamespaceURI, Actor);
			return element;
		}
	}

	/// <summary>
	/// Adds the wsse:Security header to an outgoing message, then lets the subclass secure it.
	/// </summary>
	public abstract class SendSecurityFilter : SoapFilter
	{
		private readonly string serviceActor;

		protected SendSecurityFilter(Uri serviceActor, bool isClient)
		{
			this.serviceActor = serviceActor == null ? null : serviceActor.ToString();
		}

		public abstract void SecureMessage(SoapEnvelope envelope, Security security);

		public override void ProcessMessage(SoapEnvelope envelope)
		{
			// The filters of one message share its wsse:Security header: the first adds it.
			Security security = new Security(serviceActor);
			if (envelope.Header.GetElementsByTagName("Security", Security.NamespaceURI).Count == 0)
				envelope.Header.AppendChild(security.GetXml(envelope));
			SecureMessage(envelope, security);
		}
	}
}

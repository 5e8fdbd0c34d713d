// Stand-in for WSE 3.0 (Microsoft.Web.Services3.Messaging.SoapClient): sends a request envelope over HTTP
// and returns the answer envelope.
using System;
using System.IO;
using System.Net;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3.Messaging
{
	/// <summary>
	/// A client of one service. As WSE 3.0 does, a request gets the WS-Addressing headers, then the client
	/// output filters of the policy's assertions run on it, then it is posted.
	/// </summary>
	public abstract class SoapClient
	{
		public const string AddressingNamespaceURI = "http://schemas.xmlsoap.org/ws/2004/08/addressing";

		private Policy policy = new Policy();

		protected SoapClient(Uri destination)
		{
			Destination = destination;
		}

		public Uri Destination { get; private set; }

		public void SetPolicy(Policy policy)
		{
			this.policy = policy;
		}

		/// <summary>
		/// Sends the request and returns the answer; a SOAP fault in the answer throws SoapException.
		/// </summary>
		protected SoapEnvelope SendRequestResponse(string methodName, SoapEnvelope envelope)
		{
			AddAddressingHeader(envelope, "Action", methodName);
			AddAddressingHeader(envelope, "MessageID", "urn:uuid:" + Guid.NewGuid());
			AddAddressingHeader(envelope, "ReplyTo", null).AppendChild(
				envelope.CreateElement("wsa", "Address", AddressingNamespaceURI)).InnerText = AddressingNamespaceURI + "/role/anonymous";
			AddAddressingHeader(envelope, "To", Destination.ToString());

			foreach (SecurityPolicyAssertion assertion in policy.Assertions)
			{
				SoapFilter filter = assertion.CreateClientOutputFilter(new FilterCreationContext());
				if (filter != null)
					filter.ProcessMessage(envelope);
			}

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Destination);
			request.Method = "POST";
			request.ContentType = "text/xml; charset=utf-8";
			request.Headers.Add("SOAPAction", "\"" + methodName + "\"");
			using (Stream stream = request.GetRequestStream())
				envelope.Save(stream);

			SoapEnvelope answer = new SoapEnvelope();
			try
			{
				using (WebResponse response = request.GetResponse())
					answer.Load(response.GetResponseStream());
			}
			catch (WebException e)
			{
				// A fault comes back as an error status with the fault envelope as its body.
				if (e.Response == null || !e.Response.ContentType.StartsWith("text/xml"))
					throw;
				using (e.Response)
					answer.Load(e.Response.GetResponseStream());
			}

			XmlElement fault = answer.Body["Fault", SoapEnvelope.NamespaceURI];
			if (fault != null)
				throw new SoapException(fault["faultstring"].InnerText, new XmlQualifiedName(fault["faultcode"].InnerText));
			return answer;
		}

		private XmlElement AddAddressingHeader(SoapEnvelope envelope, string name, string value)
		{
			XmlElement header = envelope.CreateElement("wsa", name, AddressingNamespaceURI);
			if (value != null)
				header.InnerText = value;
			return (XmlElement)envelope.Header.AppendChild(header);
		}
	}
}

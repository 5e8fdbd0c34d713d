using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security;

namespace TELTABEX.IS.ALVERO.Soap.Policy
{
	/// <summary>
	/// Adds an XML attribute for soap:actor to our WSSE element.
	/// </summary>
	public partial class SecurityActorAssertion : SecurityPolicyAssertion 
	{
		private string _actor;

		public SecurityActorAssertion(string actor)
		{
			_actor = actor;
		}

		public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
		{
			return new ActorInsertFilter(this, _actor);
		}
		public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
		{
			// Client input and both service sides return no filter, so only outgoing client
			// requests are altered.
			return null;
		}

		public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
		{
			return null;
		}

		public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
		{
			return null;
		}
	}

	/// <summary>
	/// Removes WSA elements from the SOAP header.
	/// </summary>
	public class RemoveAddressingAssertion : SecurityPolicyAssertion 
	{
		public RemoveAddressingAssertion()
		{
		}

		public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
		{
			// Both filters are built with the parent assertion's ServiceActor.
			return new AddressingFilter(this);
		}
		public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
		{
			return null;
		}

		public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
		{
			return null;
		}

		public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
		{
			return null;
		}
	}

	/// <summary>
	/// This is the filter that does the work of removing the addressing schema from the outgoing SoapHeader
	/// </summary>
	internal class AddressingFilter : SendSecurityFilter
	{		
		internal AddressingFilter(RemoveAddressingAssertion parentAssertion) : base(parentAssertion.ServiceActor, true) {}

		public override void SecureMessage(SoapEnvelope envelope, Security security)
		{
			const string WSA = @"http://schemas.xmlsoap.org/ws/2004/08/addressing";

			// Only namespace-qualified WS-Addressing elements are matched; elements in other
			// addressing namespaces are left in place.
			XmlNodeList headerNodeList = envelope.Header.GetElementsByTagName("*",WSA);
			while (headerNodeList.Count > 0)
			{
				// GetElementsByTagName returns a live list, so each removal shrinks Count;
				// removing index 0 until the list is empty avoids skipping nodes that an index
				// loop would miss.
				envelope.Header.RemoveChild(headerNodeList[0]);
			}
		}
	}

	/// <summary>
	/// This is the filter that does the work of inserting an Actor into the outgoing SoapHeader
	/// </summary>
	internal partial class ActorInsertFilter : SendSecurityFilter
	{		
		private string _actor;

		internal ActorInsertFilter(SecurityActorAssertion parentAssertion, string actor) : base(parentAssertion.ServiceActor, true) 
		{
			_actor = actor;
		}

		// The actor is added directly to the SecurityElement 
		// If there in no main header node - then the element simply might not appear
		public override void SecureMessage(SoapEnvelope envelope, Security security)
		{
			const string WSSE = @"wsse:Security";    
			const string SOAP = "soap";
			const string SOAPNS = "http://schemas.xmlsoap.org/soap/envelope/";

			//Add the actor into the security element		
			XmlNodeList headerNodeList = envelope.Header.GetElementsByTagName(WSSE);
			// When no header element is literally named "wsse:Security", the message goes out
			// unchanged.
			if (headerNodeList.Count > 0)
			{
				// The lookup is by the literal prefixed name "soap:actor", so an actor attribute
				// written under another prefix is not seen and a second one gets added.
				XmlAttribute actorAttr = ((XmlElement)headerNodeList[0]).GetAttributeNode(SOAP + ":" + "actor");

				if (actorAttr == null)
				{
					// The attribute is created only when none exists, so an actor already on the
					// header is never overwritten.
					actorAttr = envelope.CreateAttribute(SOAP, "actor", SOAPNS);
					((XmlElement)headerNodeList[0]).Attributes.Append(actorAttr);
					actorAttr.Value = _actor;
				}
			}
		}
	}
}

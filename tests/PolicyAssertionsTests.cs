/*
 * Runs the client output filters of two security policy assertions over a SOAP envelope that holds
 * two WS-Addressing headers and one application header. The test then checks what each assertion
 * leaves behind: a single wsse:Security header whose one attribute is the SOAP actor, no
 * WS-Addressing header, and the application header untouched.
 */
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using TELTABEX.IS.ALVERO.Soap.Policy;
using Xunit;

namespace SoftwareUpdate.Tests
{
    public class PolicyAssertionsTests
    {
        private const string Actor = "http://localhost/SoftwareRegistration_2_0";
        private const string Addressing = "http://schemas.xmlsoap.org/ws/2004/08/addressing";

        [Fact]
        public void ClientOutputFilters_AddActorOnceAndRemoveOnlyAddressingHeaders()
        {
            SoapEnvelope envelope = new SoapEnvelope();
            envelope.Header.AppendChild(envelope.CreateElement("wsa", "To", Addressing));
            envelope.Header.AppendChild(envelope.CreateElement("wsa", "MessageID", Addressing));
            envelope.Header.AppendChild(envelope.CreateElement("app", "Session", "urn:app"));

            SecurityPolicyAssertion[] policy = { new SecurityActorAssertion(Actor), new RemoveAddressingAssertion() };
            // Both filters run twice in order over the same envelope, so a second Security element
            // or actor attribute added on the later pass would fail the single-element checks
            // below.
            for (int pass = 0; pass < 2; pass++)
                foreach (SecurityPolicyAssertion assertion in policy)
                    assertion.CreateClientOutputFilter(new FilterCreationContext()).ProcessMessage(envelope);

            XmlElement security = (XmlElement)Assert.Single(envelope.Header.GetElementsByTagName("wsse:Security"));
            // A single attribute shows the second pass did not add the actor again.
            Assert.Single(security.Attributes);
            Assert.Equal(Actor, security.GetAttribute("actor", SoapEnvelope.NamespaceURI));
            Assert.Empty(envelope.Header.GetElementsByTagName("*", Addressing));
            Assert.Single(envelope.Header.GetElementsByTagName("Session", "urn:app"));
        }
    }
}

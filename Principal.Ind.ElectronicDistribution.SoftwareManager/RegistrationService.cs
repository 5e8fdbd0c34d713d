using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Messaging;
using TELTABEX.IS.ALVERO.Soap.Policy;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
    /// <summary>
    /// SOAP client of the registration service at <see cref="Settings.RegistrationUrl"/>. Its requests
    /// carry the service URL as soap:actor on wsse:Security and leave without WS-Addressing headers.
    /// </summary>
    public class RegistrationService : SoapClient
    {
        /// <summary>
        /// The XML namespace of the service's operations and results.
        /// </summary>
        public const string NamespaceURI = "urn:xmlns:principal-com:software-registration";

        private RegistrationService(string url) : base(new Uri(url))
        {
            SetPolicy(new Policy(new SecurityActorAssertion(url), new RemoveAddressingAssertion()));
        }

        /// <summary>
        /// Looks up the registration of an e-mail address; an empty address (none registered yet) is not registered.
        /// </summary>
        /// <exception cref="ArgumentException">The address is badly formed.</exception>
        public static RegistrationResult Get(string email)
        {
            return Send("Get", "email", email);
        }

        /// <summary>
        /// Moves the registration of an e-mail address to another address.
        /// </summary>
        /// <exception cref="ArgumentException">An address is badly formed.</exception>
        public static RegistrationResult Update(string oldEmail, string newEmail)
        {
            return Send("Update", "oldEmail", oldEmail, "newEmail", newEmail);
        }

        /// <summary>
        /// Sends the operation with its e-mail parameters (name, value pairs) and reads the result.
        /// </summary>
        private static RegistrationResult Send(string operation, params string[] parameters)
        {
            SoapEnvelope request = new SoapEnvelope();
            XmlNode body = request.Body.AppendChild(request.CreateElement(operation, NamespaceURI));
            for (int i = 0; i < parameters.Length; i += 2)
            {
                if (parameters[i + 1] == null || parameters[i + 1].Length > 0 && !Regex.IsMatch(parameters[i + 1], @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                    throw new ArgumentException("Badly formed e-mail address: " + parameters[i + 1], parameters[i]);
                body.AppendChild(request.CreateElement(parameters[i], NamespaceURI)).InnerText = parameters[i + 1];
            }

            string url = Settings.RegistrationUrl;
            SoapEnvelope response = new RegistrationService(url).SendRequestResponse(operation, request);
            XmlSerializer serializer = new XmlSerializer(typeof(RegistrationResult), NamespaceURI);
            return (RegistrationResult)serializer.Deserialize(new XmlNodeReader(response.Body.FirstChild));
        }
    }
}

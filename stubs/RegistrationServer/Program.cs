// Stand-in for the software registration SOAP service (SoftwareRegistration_2_0) that RegistrationService
// calls. That service hands out keycodes, this product family's licence, so the stand-in stands in for a
// licence server and always refuses: Get answers that the address is not registered, Update that it cannot
// be changed. It holds no registrations.
using System;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace RegistrationServer
{
	/// <summary>
	/// Answers on http://localhost:&lt;port&gt;/SoftwareRegistration_2_0. Like the real service, it first answers
	/// a SOAP fault to a request that carries WS-Addressing headers or whose wsse:Security header has no
	/// soap:actor; every other request is refused.
	/// </summary>
	public class Program
	{
		public const string ServicePath = "/SoftwareRegistration_2_0/";
		private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string RegistrationNamespace = "urn:xmlns:principal-com:software-registration";

		/// <summary>
		/// RegistrationServer.exe port
		/// </summary>
		public static void Main(string[] args)
		{
			Start(int.Parse(args[0]));
			Console.WriteLine("Registration service on http://localhost:" + args[0] + ServicePath);
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>
		/// Answers on a background thread until the listener is closed.
		/// </summary>
		public static HttpListener Start(int port)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://localhost:" + port + ServicePath);
			listener.Start();
			new Thread(() => Serve(listener)) { IsBackground = true }.Start();
			return listener;
		}

		private static void Serve(HttpListener listener)
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return; // closed
				}
				string answer;
				try
				{
					XmlDocument request = new XmlDocument();
					request.Load(context.Request.InputStream);
					answer = Answer(request);
				}
				catch (Exception e)
				{
					context.Response.StatusCode = 500;
					answer = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>";
				}
				byte[] body = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"" + SoapNamespace + "\"><soap:Body>" + answer + "</soap:Body></soap:Envelope>");
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		private static string Answer(XmlDocument request)
		{
			XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
			ns.AddNamespace("soap", SoapNamespace);
			ns.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
			ns.AddNamespace("wsa", "http://schemas.xmlsoap.org/ws/2004/08/addressing");
			ns.AddNamespace("r", RegistrationNamespace);

			if (request.SelectSingleNode("/soap:Envelope/soap:Header/wsa:*", ns) != null)
				throw new InvalidOperationException("WS-Addressing headers are not accepted.");
			XmlElement security = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Header/wsse:Security", ns);
			if (security == null || !security.HasAttribute("actor", SoapNamespace))
				throw new InvalidOperationException("The wsse:Security header has no soap:actor.");

			XmlElement operation = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/r:*", ns);
			if (operation.LocalName == "Get")
				return Result(operation["email", RegistrationNamespace].InnerText + " is not registered.");
			if (operation.LocalName == "Update")
				return Result(operation["oldEmail", RegistrationNamespace].InnerText + " cannot be changed.");
			throw new InvalidOperationException("Unknown operation " + operation.LocalName + ".");
		}

		private static string Result(string message)
		{
			return "<RegistrationResult xmlns=\"" + RegistrationNamespace + "\"><Success>false</Success><Message>"
				+ SecurityElement.Escape(message) + "</Message><DisabilityId /><LastVerifiedDate /></RegistrationResult>";
		}
	}
}

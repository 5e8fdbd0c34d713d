// Stand-in for the software registration SOAP service (SoftwareRegistration_2_0) that RegistrationService
// calls: Get and Update over the registrations of a data file, kept in memory while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace RegistrationServer
{
	/// <summary>
	/// Answers on http://localhost:&lt;port&gt;/SoftwareRegistration_2_0. Like the real service, it refuses a
	/// request that carries WS-Addressing headers or whose wsse:Security header has no soap:actor.
	/// </summary>
	public class Program
	{
		public const string ServicePath = "/SoftwareRegistration_2_0/";
		private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string RegistrationNamespace = "urn:xmlns:principal-com:software-registration";

		/// <summary>
		/// RegistrationServer.exe port [data file]; the data file defaults to registrations.txt beside the program.
		/// </summary>
		public static void Main(string[] args)
		{
			string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registrations.txt");
			Start(int.Parse(args[0]), dataFile);
			Console.WriteLine("Registration service on http://localhost:" + args[0] + ServicePath + " with " + dataFile);
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>
		/// Serves the registrations of the data file on a background thread until the listener is closed.
		/// </summary>
		public static HttpListener Start(int port, string dataFile)
		{
			// e-mail (any case) -> keycode, disability id, last verified date (yyyy-MM-dd)
			Dictionary<string, string[]> registrations = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
			foreach (string line in File.ReadAllLines(dataFile))
			{
				string[] fields = line.Split(',');
				if (fields.Length == 4 && !line.StartsWith("#"))
					registrations[fields[0].Trim()] = new string[] { fields[1].Trim(), fields[2].Trim(),
						DateTime.Today.AddDays(-int.Parse(fields[3])).ToString("yyyy-MM-dd") };
			}

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://localhost:" + port + ServicePath);
			listener.Start();
			new Thread(() => Serve(listener, registrations)) { IsBackground = true }.Start();
			return listener;
		}

		private static void Serve(HttpListener listener, Dictionary<string, string[]> registrations)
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
					answer = Answer(request, registrations);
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

		private static string Answer(XmlDocument request, Dictionary<string, string[]> registrations)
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
			string[] registration;
			if (operation.LocalName == "Get")
			{
				string email = operation["email", RegistrationNamespace].InnerText;
				if (!registrations.TryGetValue(email, out registration))
					return Result(false, email + " is not registered.", null);
				return Result(true, registration[0], registration);
			}
			if (operation.LocalName == "Update")
			{
				string oldEmail = operation["oldEmail", RegistrationNamespace].InnerText;
				string newEmail = operation["newEmail", RegistrationNamespace].InnerText;
				if (!registrations.TryGetValue(oldEmail, out registration))
					return Result(false, oldEmail + " is not registered.", null);
				if (registrations.ContainsKey(newEmail) && !string.Equals(oldEmail, newEmail, StringComparison.OrdinalIgnoreCase))
					return Result(false, newEmail + " is already registered.", null);
				// The registration moves to the new address and counts as verified today.
				registrations.Remove(oldEmail);
				registration[2] = DateTime.Today.ToString("yyyy-MM-dd");
				registrations[newEmail] = registration;
				return Result(true, registration[0], registration);
			}
			throw new InvalidOperationException("Unknown operation " + operation.LocalName + ".");
		}

		private static string Result(bool success, string message, string[] registration)
		{
			return "<RegistrationResult xmlns=\"" + RegistrationNamespace + "\"><Success>" + (success ? "true" : "false")
				+ "</Success><Message>" + SecurityElement.Escape(message) + "</Message><DisabilityId>"
				+ (registration == null ? "" : registration[1]) + "</DisabilityId><LastVerifiedDate>"
				+ (registration == null ? "" : registration[2]) + "</LastVerifiedDate></RegistrationResult>";
		}
	}
}

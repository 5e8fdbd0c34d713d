// Stand-in for WSE 3.0 (Microsoft.Web.Services3.Design): a policy assertion makes the filters that a
// client or service runs on its messages.
using System;

namespace Microsoft.Web.Services3.Design
{
	/// <summary>
	/// What a filter is made for; the stand-in's client hands an empty one.
	/// </summary>
	public class FilterCreationContext
	{
	}

	public abstract class SecurityPolicyAssertion
	{
		/// <summary>
		/// The actor of the service's security header; null means the default (ultimate receiver).
		/// </summary>
		public Uri ServiceActor { get; set; }

		public abstract SoapFilter CreateClientOutputFilter(FilterCreationContext context);
		public abstract SoapFilter CreateClientInputFilter(FilterCreationContext context);
		public abstract SoapFilter CreateServiceInputFilter(FilterCreationContext context);
		public abstract SoapFilter CreateServiceOutputFilter(FilterCreationContext context);
	}
}

// Stand-in for WSE 3.0 (Microsoft.Web.Services3.Design.Policy): the assertions a client applies to its messages.
namespace Microsoft.Web.Services3.Design
{
	/// <summary>
	/// The assertions whose filters run on a message, in the order given.
	/// </summary>
	public class Policy
	{
		public Policy(params SecurityPolicyAssertion[] assertions)
		{
			Assertions = assertions;
		}

		public SecurityPolicyAssertion[] Assertions { get; private set; }
	}
}

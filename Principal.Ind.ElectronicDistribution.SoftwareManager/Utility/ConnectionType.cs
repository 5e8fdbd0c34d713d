namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	/// <summary>
	/// The connection types stored in the settings.
	/// </summary>
	public sealed class ConnectionType
	{
		public const string USE_IE = "USE_IE";
		public const string USE_CONFIGURATION = "USE_CONFIGURATION";
		public const string NO_PROXY = "NO_PROXY";
	}
}

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	/// <summary>
	/// Where an update source lies.
	/// </summary>
	public enum MediaType
	{
		UNKNOWN = 0,
		INTERNET,
		LAN,
		REMOVABLE,
	}
}

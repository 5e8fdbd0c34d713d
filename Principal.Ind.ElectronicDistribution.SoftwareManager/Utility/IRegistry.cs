using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	/// <summary>
	/// Reads the local machine registry.
	/// </summary>
	public interface IRegistry
	{
		/// <summary>
		/// The value as text, empty when absent.
		/// </summary>
		string GetValue( string path, string valueName );

		/// <summary>
		/// The uninstall key whose DisplayName is the product name: its name, or its full path;
		/// empty when there is none.
		/// </summary>
		string GetUninstallKeyName( string productName, bool fullPath, KeyPathArchitecture arch );
	}
}

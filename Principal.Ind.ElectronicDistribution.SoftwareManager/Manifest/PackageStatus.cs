using System.CodeDom.Compiler;
using System.Xml.Serialization;

using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest
{
	/// <summary>
	/// The state of one package found by the PackageDetector.
	/// </summary>
	public class PackageStatus
	{
		public bool IsPreviouslyInstalled;
		public bool IsInstalled;
		public bool IsUpdate;
		public bool IsDisabled;
		public string DisabledReason;
	}

	/// <summary>
	/// The state of all packages of a manifest; every package counts as up to date and installed until
	/// one is found that is not.
	/// </summary>
	public class PackageSummary
	{
		public bool IsAllPackatesUpToDate = true;
		public bool IsAllPackagesInstalled = true;
		public bool IsDisabled;
		public string DisabledReason;
		public string Version;

		public bool Installed
		{
			get { return IsAllPackagesInstalled; }
		}
	}
}

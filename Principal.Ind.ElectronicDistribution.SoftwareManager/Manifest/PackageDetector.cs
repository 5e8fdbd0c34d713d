/*
 * Decides for each manifest package whether it is installed and whether it needs an update. It
 * compares a version taken from the registry, or from a same-named compare package, against the
 * package's required, minimum and maximum versions. UpdatePackagesStatus pairs each package with
 * its compare package and calls GetPackageStatus. It then writes Update and Installed back onto
 * the package and folds them into a PackageSummary. The summary starts all-true and is cleared by
 * any package needing an update or not installed.
 */
using System;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Logging;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest
{
	/// <summary>
	/// Package helper class
	/// </summary>
	public class PackageDetector
	{
		/// <summary>
		/// Check if the inputed package is previously installed
		/// </summary>
		/// <param name="package"></param>
		/// <returns></returns>
		public static PackageStatus GetPackageStatus(Package package, Package comparePackage)
		{
			Logger.Verbose("Checking Package = " + package.Name);
			PackageStatus packageStatus = new PackageStatus();
			// A null or empty registry value at the package's key path counts as not previously
			// installed.
			string version = RegistryUtils.GetValue(package.KeyPath);
			packageStatus.IsPreviouslyInstalled = String.IsNullOrEmpty(version) ? false : true;
			Logger.Verbose("Installed Version = " + version);
			if (packageStatus.IsPreviouslyInstalled) {
				// A compare package's version replaces the registry version in every comparison
				// below, while the registry alone still decides the previously-installed branch.
				if (comparePackage != null)
					version = comparePackage.Version;
				Logger.Verbose("Compare Version = " + version);
				string requiredVersion = package.Version;
				Logger.Verbose("Required Package Version = " + requiredVersion);
				string minimumVersion = package.MinimumVersion;
				if (String.IsNullOrEmpty(minimumVersion))
					minimumVersion = String.Empty;
				string maximumVersion = package.MaximumVersion;
				if (String.IsNullOrEmpty(maximumVersion))
					maximumVersion = String.Empty;
				Logger.Verbose("Minimum Package Version = " + minimumVersion);
				// The NOT_APPLICABLE marker in the minimum version skips every version check,
				// leaving IsInstalled at its default false.
				if (minimumVersion != "[NOT_APPLICABLE]") {
					Version requiredPackageVersion = SystemUtils.GetVersion(requiredVersion);
					Version installedPackageVersion = SystemUtils.GetVersion(version);
					packageStatus.IsInstalled = installedPackageVersion >= requiredPackageVersion;
					// At an equal version with a PatchGuid, the registered patch decides both
					// flags; for example installed 2.1 against required 2.1 with the patch absent
					// gives IsInstalled false and IsUpdate true.
					if (installedPackageVersion == requiredPackageVersion)
						if (!String.IsNullOrEmpty(package.PatchGuid))
							packageStatus.IsInstalled = RegistryUtils.IsPatchInstalled(package.KeyPath.InputName, package.PatchGuid);
					packageStatus.IsUpdate = installedPackageVersion < requiredPackageVersion;
					if (installedPackageVersion == requiredPackageVersion)
						if (!String.IsNullOrEmpty(package.PatchGuid))
							packageStatus.IsUpdate = !RegistryUtils.IsPatchInstalled(package.KeyPath.InputName, package.PatchGuid);
					bool isMinValid = String.IsNullOrEmpty(minimumVersion);
					bool isMaxValid = String.IsNullOrEmpty(maximumVersion);
					if (!isMinValid) {
						Version minimumPackageVersion = SystemUtils.GetVersion(minimumVersion);
						isMinValid = !(installedPackageVersion < minimumPackageVersion);
					}
					if (!isMaxValid) {
						Version maximumPackageVersion = SystemUtils.GetVersion(maximumVersion);
						isMaxValid = !(installedPackageVersion > maximumPackageVersion);
					}
					// An update is only flagged when the compared version lies within the optional
					// minimum and maximum bounds; for example, installed 1.5, required 2.0 and
					// minimum 1.8 give IsUpdate false.
					packageStatus.IsUpdate &= isMinValid & isMaxValid;
				}
				else
					packageStatus.IsUpdate = false;
			}
			else if (comparePackage != null) {
				// Not previously installed but with a compare package: only IsUpdate is decided,
				// from the compare version, and IsInstalled stays false.
				string requiredVersion = package.Version;
				string minimumVersion = package.MinimumVersion;
				if (String.IsNullOrEmpty(minimumVersion))
					minimumVersion = String.Empty;
				string maximumVersion = package.MaximumVersion;
				if (String.IsNullOrEmpty(maximumVersion))
					maximumVersion = String.Empty;
				Logger.Verbose("Required Package Version = " + requiredVersion);
				// In this branch the marker is tested on the required version, not the minimum.
				if (requiredVersion != "[NOT_APPLICABLE]") {
					Version requiredPackageVersion = SystemUtils.GetVersion(requiredVersion);
					Version comparePackageVersion = SystemUtils.GetVersion(comparePackage.Version);
					packageStatus.IsUpdate = comparePackageVersion < requiredPackageVersion;
					// An equal version with a PatchGuid counts as an update without any registry
					// patch check.
					if (comparePackageVersion == requiredPackageVersion)
						if (!String.IsNullOrEmpty(package.PatchGuid))
							packageStatus.IsUpdate = true;
					bool isMinValid = String.IsNullOrEmpty(minimumVersion);
					bool isMaxValid = String.IsNullOrEmpty(maximumVersion);
					if (!isMinValid) {
						Version minimumPackageVersion = SystemUtils.GetVersion(minimumVersion);
						isMinValid = !(comparePackageVersion < minimumPackageVersion);
					}
					if (!isMaxValid) {
						Version maximumPackageVersion = SystemUtils.GetVersion(maximumVersion);
						isMaxValid = !(comparePackageVersion > maximumPackageVersion);
					}
					packageStatus.IsUpdate &= isMinValid & isMaxValid;
				}
				else
					packageStatus.IsUpdate = false;
			}
			else
				packageStatus.IsUpdate = true;
			// A package with no registry value and no compare package reaches here with IsUpdate
			// true.
			return packageStatus;
		}

		/// <summary>
		/// Update all the packages status
		/// </summary>
		/// <param name="packages"></param>
		public static PackageSummary UpdatePackagesStatus(Package[] packages, Package[] comparePackages)
		{
			PackageSummary packageSummary = new PackageSummary();
			foreach (Package package in packages) {
				Package comparePackage = null;
				if (comparePackages != null) {
					// The first compare package with an equal Name is used; a null array leaves
					// comparePackage null.
					foreach (Package comparisonPackage in comparePackages) {
						if (package.Name == comparisonPackage.Name) {
							comparePackage = comparisonPackage;
							break;
						}
					}
				}
					PackageStatus packageStatus = GetPackageStatus(package, comparePackage);
					package.Update = packageStatus.IsUpdate;
					if (package.Update)
						packageSummary.IsAllPackatesUpToDate = false;
					package.Installed = packageStatus.IsInstalled;
					if (!package.Installed)
						packageSummary.IsAllPackagesInstalled = false;
					if (packageStatus.IsDisabled) {
						packageSummary.IsDisabled = true;
						packageSummary.DisabledReason = packageStatus.DisabledReason;
					}
					// If several packages are primary, the last one's version ends up in the
					// summary.
					if (package.PrimaryPackage)
						packageSummary.Version = package.Version;
			}
			Logger.Verbose("All Packages Up-to-date = " + packageSummary.IsAllPackatesUpToDate);
			Logger.Verbose("All Packages Installed = " + packageSummary.IsAllPackagesInstalled);
			return packageSummary;
		}
	}
}

/*
 * Tests how a product's installed state, update need and expiry are decided. Install writes a
 * DisplayVersion under an uninstall key. Pkg builds a primary package whose KeyPath finds that key
 * by DisplayName, and PackageDetector or Software compare that value with the package version. A
 * patch counts as installed once its compressed GUID is a value under the product's Patches key.
 * Dispose removes both registry trees and any RULES.* files in the configuration folder.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using Xunit;

namespace SoftwareUpdate.Tests
{
    /// <summary>
    /// Package detection and the update, installed and expiry rules of Software, on manifests built in memory
    /// against an uninstall key (and patch) written for the test and removed after.
    /// </summary>
    public class SoftwareRulesTests : IDisposable
    {
        private const string Code = "{6F1A2B3C-4D5E-4F60-8172-93A4B5C6D7E8}";
        private const string PatchGuid = "{0A1B2C3D-4E5F-4061-8273-94A5B6C7D8E9}";
        private const string ProductName = "Rules Test Product";
        private static readonly string UninstallKey = RegistryUtils.UNINSTALL_REG_PATH + "\\" + Code;
        /// <summary>
        /// Windows Installer keys products and their patches by compressed GUIDs, so this key is
        /// named with GetCompressedGuid of the product code.
        /// </summary>
        private static readonly string ProductKey = @"SOFTWARE\Classes\Installer\Products\" + RegistryUtils.GetCompressedGuid(Code);

        public void Dispose()
        {
            // Passing false for the missing-key check lets cleanup pass for tests that never
            // called Install or never wrote a patch.
            Registry.LocalMachine.DeleteSubKeyTree(UninstallKey, false);
            Registry.LocalMachine.DeleteSubKeyTree(ProductKey, false);
            foreach (string file in Directory.GetFiles(Settings.ConfigurationPath, "RULES.*"))
                System.IO.File.Delete(file);
        }

        private static void Install(string version)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(UninstallKey))
            {
                key.SetValue("DisplayName", ProductName);
                key.SetValue("DisplayVersion", version);
            }
        }

        /// <summary>
        /// Null min and max mean no bound. The bounds test shows both are inclusive: with 2.0
        /// installed, min 2.1 or max 1.9 blocks the update, while min and max of 2.0 allow it.
        /// </summary>
        private static Package Pkg(string version, string min = null, string max = null, string patchGuid = null)
        {
            return new Package
            {
                Name = "Main", Version = version, MinimumVersion = min, MaximumVersion = max, PatchGuid = patchGuid,
                PrimaryPackage = true,
                KeyPath = new KeyPath { Type = KeyPathType.UNINSTALL_KEY, InputName = ProductName, ValueName = "DisplayVersion" }
            };
        }

        private static SoftwareManifest Manifest(Package package)
        {
            return new SoftwareManifest { Id = "RULES", Name = ProductName, Packages = new[] { package } };
        }

        [Fact]
        public void UpdatePackagesStatus_NotInstalled_NeedsUpdate()
        {
            Package package = Pkg("2.0");
            // No Install call is made, so the key lookup finds nothing; the package is flagged for
            // update and the summary is neither installed nor up to date.
            PackageSummary summary = PackageDetector.UpdatePackagesStatus(new[] { package }, null);
            Assert.True(package.Update);
            Assert.False(summary.Installed);
            Assert.False(summary.IsAllPackatesUpToDate);
        }

        [Fact]
        public void GetPackageStatus_OlderNeedsUpdate_SameIsInstalled()
        {
            // Installed 2.0.1 is older than 2.1, so that package is an update, while an equal
            // 2.0.1 counts as installed.
            Install("2.0.1");
            PackageStatus older = PackageDetector.GetPackageStatus(Pkg("2.1"), null);
            Assert.True(older.IsUpdate);
            Assert.False(older.IsInstalled);
            PackageStatus same = PackageDetector.GetPackageStatus(Pkg("2.0.1"), null);
            Assert.False(same.IsUpdate);
            Assert.True(same.IsInstalled);
        }

        [Fact]
        public void GetPackageStatus_UpdateOnlyWithinInclusiveBounds()
        {
            Install("2.0");
            Assert.False(PackageDetector.GetPackageStatus(Pkg("3.0", min: "2.1"), null).IsUpdate);
            Assert.False(PackageDetector.GetPackageStatus(Pkg("3.0", max: "1.9"), null).IsUpdate);
            Assert.True(PackageDetector.GetPackageStatus(Pkg("3.0", "2.0", "2.0"), null).IsUpdate);
        }

        [Fact]
        public void GetPackageStatus_SameVersion_PatchDecides()
        {
            Install("2.0");
            // At equal versions the PatchGuid decides, and before the Patches value exists the
            // package is still an update.
            PackageStatus unpatched = PackageDetector.GetPackageStatus(Pkg("2.0", patchGuid: PatchGuid), null);
            Assert.True(unpatched.IsUpdate);
            Assert.False(unpatched.IsInstalled);

            // Writing the compressed patch GUID as a value name under Patches makes the same
            // package read as installed.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ProductKey + @"\Patches"))
                key.SetValue(RegistryUtils.GetCompressedGuid(PatchGuid), "patch");
            PackageStatus patched = PackageDetector.GetPackageStatus(Pkg("2.0", patchGuid: PatchGuid), null);
            Assert.False(patched.IsUpdate);
            Assert.True(patched.IsInstalled);
        }

        [Fact]
        public void AddManifest_InstalledCoreCurrent_PendingPatchMarksUpdate()
        {
            Install("2.0");
            Software software = new Software("RULES");
            Assert.True(software.ValidateInstalledCore(Manifest(Pkg("2.0"))));

            software.AddManifest(ManifestType.CORE_UPDATE, Manifest(Pkg("2.0")));
            Assert.False(software.Update);
            Assert.True(software.IsInstalled());

            // The core is current, yet a patch manifest whose patch is missing is marked for
            // update and raises Software.Update.
            software.AddManifest(ManifestType.PATCH_UPDATE, Manifest(Pkg("2.0", patchGuid: PatchGuid)));
            Assert.True(software.Manifests[ManifestType.PATCH_UPDATE].Update);
            Assert.True(software.Update);
        }

        [Fact]
        public void IsInstalledConfigurationValid_CurrentCore_MissingPatch()
        {
            Software software = new Software("RULES") { Installed = true };
            // With only an installed core the configuration is valid, and adding an
            // installed-patch manifest that is not installed makes it invalid.
            software.AddManifest(ManifestType.CORE_INSTALLED, new SoftwareManifest { Installed = true });
            Assert.True(software.IsInstalledConfigurationValid());
            software.AddManifest(ManifestType.PATCH_INSTALLED, new SoftwareManifest { Installed = false });
            Assert.False(software.IsInstalledConfigurationValid());
        }

        private static ExpirationInfo Expiration(int expiresInDays, int? rateExpiresInDays = null)
        {
            // With five grace days, a date 10 days ahead is NOT_EXPIRED, 1 day past is EXPIRED,
            // and 10 days past is OUT_OF_GRACE.
            SoftwareManifest manifest = new SoftwareManifest
            {
                Installed = true, ExpirationDate = DateTime.Now.AddDays(expiresInDays), ExpirationDateSpecified = true,
                ExpirationGraceDays = 5
            };
            // The rate date is set only when given, so single-argument calls test the software
            // expiry alone.
            if (rateExpiresInDays.HasValue)
            {
                manifest.RateExpirationDate = DateTime.Now.AddDays(rateExpiresInDays.Value);
                manifest.RateExpirationDateSpecified = true;
            }
            Software software = new Software("RULES");
            software.AddManifest(ManifestType.CORE_INSTALLED, manifest);
            return software.GetExpiration();
        }

        [Fact]
        public void GetExpiration_NotExpired_InGrace_OutOfGrace()
        {
            Assert.Equal(ExpirationStatus.NOT_EXPIRED, Expiration(10).GetStatus());
            Assert.Equal(ExpirationStatus.EXPIRED, Expiration(-1).GetStatus());
            Assert.Equal(ExpirationStatus.OUT_OF_GRACE, Expiration(-10).GetStatus());
        }

        [Fact]
        public void GetExpiration_WorseOfSoftwareAndRateStatus()
        {
            // GetStatus takes the worse of the two: software 10 days ahead but rate 10 days past
            // gives OUT_OF_GRACE, while SoftwareStatus stays NOT_EXPIRED.
            ExpirationInfo rateWorse = Expiration(10, -10);
            Assert.Equal(ExpirationStatus.NOT_EXPIRED, rateWorse.SoftwareStatus);
            Assert.Equal(ExpirationStatus.OUT_OF_GRACE, rateWorse.GetStatus());
            Assert.Equal(ExpirationStatus.EXPIRED, Expiration(-1, 10).GetStatus());
        }

        [Fact]
        public void GetVersion_FiveParts_KeepsFourth()
        {
            // From 1.2.3.4.5 the first four parts are kept and the fifth is dropped.
            Assert.Equal(new Version(1, 2, 3, 4), SystemUtils.GetVersion("1.2.3.4.5"));
        }
    }
}

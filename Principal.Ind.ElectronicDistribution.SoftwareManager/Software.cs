/*
 * Tracks one distributable application by holding its manifests keyed by ManifestType (core, patch
 * and rate, each as an update and an installed form) and deriving install, update, disable, size
 * and expiration state from them. AddManifest is the single entry point: for update types it runs
 * a finalize step that asks PackageDetector for package status, sets the shared Installed, Update
 * and Disabled fields, and calls Save. Save writes the chosen manifest as XML under
 * Settings.ConfigurationPath and re-adds it under the matching installed type. The
 * ValidateInstalled methods read per-package registry values to judge installed manifests before
 * adding them. Order matters: core finalize assigns Update outright while patch and rate only OR
 * into it, and ValidateInstalledCore resets it. Expiration and check-frequency getters layer the
 * installed manifests (rate over patch over core) and throw when no installed core manifest is
 * present.
 */
using Principal.Ind.ElectronicDistribution.SoftwareManager.Logging;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
    /// <summary>
    /// Mutable state for one application; several flags are written by callers and by the finalize
    /// and validate methods alike, so the last writer wins.
    /// </summary>
    public class Software
    {
        #region Fields

        private string id;
        private string name;
        /// <summary>
        /// Assigned from the core update manifest in core finalize, ORed in by patch and rate
        /// finalize, and reset to false by ValidateInstalledCore.
        /// </summary>
        private bool update = false;
        /// <summary>
        /// Cache only: the Visible getter overwrites it from whichever core manifests exist, so it
        /// keeps its initial true only while neither core manifest is present.
        /// </summary>
        private bool visible = true;
        /// <summary>
        /// Set from the PackageSummary by both core and rate finalize; the rate step runs later for
        /// rate manifests and overwrites what core set.
        /// </summary>
        private bool disabled = false;
        private string disabledReason;
        /// <summary>
        /// Stored raw; the Selected getter masks it with Disabled, so clearing Disabled later
        /// restores a previous selection.
        /// </summary>
        private bool selected = false;
        private bool approved = true;
        /// <summary>
        /// Set by ValidateInstalledCore (all core packages present) and, for Tools-category core
        /// manifests, by core finalize; patch and rate finalize read it to decide whether their
        /// updates count.
        /// </summary>
        private bool installed = false;
        /// <summary>
        /// Kept non-negative by the property setter.
        /// </summary>
        private int sharedCount = 0;
        /// <summary>
        /// Starts as an empty InstallResult rather than null.
        /// </summary>
        private InstallResult installResult = new InstallResult();
        /// <summary>
        /// Overwritten by every AddManifest call, including installed manifests re-added by Save,
        /// so it reflects the most recently added manifest.
        /// </summary>
        public SoftwareManifestCategory Category;
        /// <summary>
        /// Created in the constructor; most members check IsAvailable before using the indexer, but
        /// Product and IsInstalledConfigurationValid index CORE_INSTALLED directly.
        /// </summary>
        public SoftwareManifests Manifests;
        #endregion Fields

        #region Properties
        public string Id { get { return id; } set { id = value; } }
        public string Name { get { return name; } set { name = value; } }
        /// <summary>
        /// See the update field for which methods write this flag and in what order.
        /// </summary>
        public bool Update { get { return update; } set { update = value; } }

        /// <summary>
        /// Name stays null until a manifest with a non-empty Name is added.
        /// </summary>
        public Software(string id)
        {
            Manifests = new SoftwareManifests();
            Id = id;
        }

        public Boolean Disabled
        {
            get { return disabled; }
            set { disabled = value; }
        }
        /// <summary>
        /// Read-only; the update manifest wins because it is checked second. Example: installed
        /// Visible true, update Visible false gives false. With neither present it returns the
        /// cached field.
        /// </summary>
        public Boolean Visible
        {
            get
            {
                // if install and update manifets exist then use update first... else data between may be different
                if (Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
                {
                    visible = Manifests[ManifestType.CORE_INSTALLED].Visible;
                }
                if (Manifests.IsAvailable(ManifestType.CORE_UPDATE))
                {
                    visible = Manifests[ManifestType.CORE_UPDATE].Visible;
                }
                return visible;
            }
        }

        public String DisabledReason
        {
            get { return disabledReason; }
            set { disabledReason = value; }
        }

        /// <summary>
        /// Example: Selected set to true, then a finalize step sets Disabled, so this reads false
        /// until Disabled is cleared again.
        /// </summary>
        public Boolean Selected { get { return (selected && !Disabled); } set { selected = value; } }

        public Boolean Approved { get { return approved; } set { approved = value; } }

        public Boolean Installed { get { return installed; } set { installed = value; } }
        public InstallResult InstallResult { get { return installResult; } set { installResult = value; } }
        /// <summary>
        /// Negative input is clamped, so -3 is stored as 0.
        /// </summary>
        public int SharedCount { get { return sharedCount; } set { sharedCount = value < 0 ? 0 : value; } }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Checks only the update manifest, not CORE_INSTALLED; the Patch and Rate variants below
        /// do the same for their types.
        /// </summary>
        public Boolean IsManifestAvailableCore()
        {
            return Manifests.IsAvailable(ManifestType.CORE_UPDATE);
        }
        public Boolean IsManifestAvailablePatch()
        {
            return Manifests.IsAvailable(ManifestType.PATCH_UPDATE);
        }
        public Boolean IsManifestAvailableRate()
        {
            return Manifests.IsAvailable(ManifestType.RATE_UPDATE);
        }

        #region Size Methods


        /// <summary>
        /// Each type is truncated to whole megabytes before summing. Example: core 1536 KB and
        /// patch 1536 KB give 1 + 1 = 2, while dividing the kilobyte total (3072) would give 3.
        /// </summary>
        public long GetTotalInstalledMegabyteSize()
        {
            return GetTotalInstalledMegabyteSize(ManifestType.CORE_UPDATE)
                + GetTotalInstalledMegabyteSize(ManifestType.PATCH_UPDATE)
                + GetTotalInstalledMegabyteSize(ManifestType.RATE_UPDATE);
        }
        /// <summary>
        /// Divides by 1024.0 and casts, truncating toward zero: 2047 KB gives 1.
        /// </summary>
        public long GetTotalInstalledMegabyteSize(ManifestType type)
        {
            return (long)(GetTotalInstalledKilobyteSize(type) / 1024.0);
        }

        /// <summary>
        /// Only the three update manifest types are summed; installed manifests are not counted.
        /// </summary>
        public long GetTotalInstalledKilobyteSize()
        {
            return GetTotalInstalledKilobyteSize(ManifestType.CORE_UPDATE)
                + GetTotalInstalledKilobyteSize(ManifestType.PATCH_UPDATE)
                + GetTotalInstalledKilobyteSize(ManifestType.RATE_UPDATE);
        }
        /// <summary>
        /// The code treats the summed InstalledSize values as kilobytes, so multiplying by 1024
        /// yields bytes.
        /// </summary>
        public long GetTotalInstalledByteSize(ManifestType type)
        {
            return GetTotalInstalledKilobyteSize(type) * 1024;
        }
        public long GetTotalInstalledByteSize()
        {
            return GetTotalInstalledKilobyteSize() * 1024;
        }
        /// <summary>
        /// Returns 0 when the manifest type is absent; sums every package's InstalledSize whether
        /// or not that package needs an update.
        /// </summary>
        public long GetTotalInstalledKilobyteSize(ManifestType type)
        {
            long size = 0;

            if (Manifests.IsAvailable(type))
            {
                foreach (Package package in Manifests[type].Packages)
                {
                    size += package.InstalledSize;
                }
            }
            return size;
        }

        /// <summary>
        /// Sums the exact byte totals first and truncates only once (1048576 = 1024 × 1024), unlike
        /// the installed megabyte total which truncates per type.
        /// </summary>
        public long GetTotalDownloadMegabyteSize()
        {
            return (long)(GetTotalDownloadByteSize() / 1048576.0);
        }
        public long GetTotalDownloadByteSize()
        {
            return GetTotalDownloadByteSize(ManifestType.CORE_UPDATE)
                + GetTotalDownloadByteSize(ManifestType.PATCH_UPDATE)
                + GetTotalDownloadByteSize(ManifestType.RATE_UPDATE);
        }
        public long GetTotalDownloadMegabyteSize(ManifestType type)
        {
            return (long)(GetTotalDownloadByteSize(type) / 1048576.0);
        }
        /// <summary>
        /// Counts only files flagged Update and skips packages whose Files array is null, so a
        /// manifest with nothing to download yields 0.
        /// </summary>
        public long GetTotalDownloadByteSize(ManifestType type)
        {
            long size = 0;

            if (Manifests.IsAvailable(type))
            {
                foreach (Package package in Manifests[type].Packages)
                {
                    if (package.Files != null)
                    {
                        foreach (Manifest.File file in package.Files)
                        {
                            if (file.Update)
                            {
                                size += file.DownloadSize;
                            }
                        }
                    }
                }
            }
            return size;
        }

        /// <summary>
        /// Stores the manifest, copies name and category, then runs the finalize step for update
        /// types only. Installed types fall through the switch, which is what stops Save (called
        /// from finalize) from re-entering finalize when it re-adds the manifest under an installed
        /// type. Always returns true.
        /// </summary>
        public bool AddManifest(ManifestType type, SoftwareManifest sam)
        {
            Manifests.Add(type, sam);

            // use name from the manifest when one is given
            if (!string.IsNullOrEmpty(sam.Name))
            {
                Name = sam.Name;
            }
            Category = sam.Category;

            // Each finalize reads manifests already added, so patch and rate results depend on
            // whether the core update manifest was added first.
            switch (type)
            {
                case ManifestType.CORE_UPDATE:
                    SourceManifestFinalizeCore();
                    break;
                case ManifestType.PATCH_UPDATE:
                    SourceManifestFinalizePatch();
                    break;
                case ManifestType.RATE_UPDATE:
                    SourceManifestFinalizeRate();
                    break;
            }
            return true;
        }

        /// <summary>
        /// Returns true when not Installed. Otherwise core counts as invalid when its installed
        /// manifest is flagged Update, and patch or rate count as invalid only when their installed
        /// manifest exists but is not Installed; an absent patch or rate manifest is acceptable.
        /// </summary>
        public Boolean IsInstalledConfigurationValid()
        {
            // if installed
            if (Installed)
            {
                //1. CORE is always required if Installed
                Boolean coreInvalid = Manifests[ManifestType.CORE_INSTALLED].Update;

                //2. PATCH only needs to be present if exists
                Boolean patchInvalid = Manifests.IsAvailable(ManifestType.PATCH_INSTALLED)
                    && !Manifests[ManifestType.PATCH_INSTALLED].Installed;

                //3 RATE only needs to be present if exists
                Boolean rateInvalid = Manifests.IsAvailable(ManifestType.RATE_INSTALLED)
                    && !Manifests[ManifestType.RATE_INSTALLED].Installed;

                // Any single invalid part makes the whole configuration invalid.
                return !(coreInvalid || patchInvalid || rateInvalid);

            }
            return true;
        }
        
        /// <summary>
        /// Checks each package against the registry: a missing value marks the package not
        /// installed; a found one is compared with the manifest. The manifest is Installed only
        /// when every package exists and none needs an update, and only then is it added as
        /// RATE_INSTALLED. The NOT_APPLICABLE marker is checked on package.Version here, whereas
        /// the patch and core variants check MinimumVersion.
        /// </summary>
        public Boolean ValidateInstalledRate(SoftwareManifest installManifest)
        {
            Boolean allExist = true;
            Boolean allAreUpToDate = true;

            // check the manifest packages
            foreach (Package package in installManifest.Packages)
            {
                // A null or empty registry value is taken as the package not being installed.
                String foundVersion = RegistryUtils.GetValue(package.KeyPath);

                // status exists
                package.Installed = !(string.IsNullOrEmpty(foundVersion));

                // found installation
                if (package.Installed)
                {
                    // When this equals the marker string below, no version comparison or patch
                    // lookup is done for the package.
                    string manifestVersionToCompare = package.Version;

                    // Covers Manifest v1 and v2
                    if (package.PrimaryPackage)
                    {
                        // riginally no defined version at the manifest level... so use the current version as reference
                        // also allows version to be overriden by the exe version
                        installManifest.Version = foundVersion;
                    }

                    //A package can be NOT SHOWN in the uninstall manifest using validate version="[NOT_APPLICABLE]"
                    if (manifestVersionToCompare != "[NOT_APPLICABLE]")
                    {
                        // Example: registry "2.1" and manifest "2.3" makes the found version
                        // lower, so the package is flagged for update; equal or higher falls
                        // through to the patch-GUID check.
                        System.Version validateVersion = SystemUtils.GetVersion(manifestVersionToCompare);
                        // base version higher
                        if (SystemUtils.GetVersion(foundVersion) < validateVersion)
                        {
                            // update needed due to version
                            package.Update = true;
                        }
                        // installed version is the same as base version check for installed patch version
                        else if (!string.IsNullOrEmpty(package.PatchGuid))
                        {
                            // look for the version regardless as it may have been un-installed and clean up via file system but leave the key behind
                            Boolean isPatchInstalled = RegistryUtils.IsPatchInstalled(package.KeyPath.InputName, package.PatchGuid);

                            // if not installed set for adding
                            package.Update = !isPatchInstalled;
                        }
                        else
                        {
                            // no patch yet.
                            package.Update = false;
                        }

                        //any other found flags the check at the manifest level
                        if (package.Update)
                        {
                            // One outdated package is enough to keep the whole manifest from
                            // counting as installed.
                            allAreUpToDate = false;
                        }
                    }
                    else
                    {
                        // n/a is good indication version checking is not complete
                        package.Update = false;
                    }
                }
                else
                {
                    // A package missing from the registry only clears allExist; its Update flag is
                    // not touched.
                    allExist = false;
                }
            }
            // Example: three packages all found, one needing an update, gives Installed false and
            // the manifest is not added.
            installManifest.Installed = allExist && allAreUpToDate;
            // Validation never leaves a pending update on the manifest itself; per-package Update
            // flags carry that detail.
            installManifest.Update = false;

            if (installManifest.Installed)
            {
                // Added under an installed type, so AddManifest runs no finalize for it.
                AddManifest(ManifestType.RATE_INSTALLED, installManifest);
            }

            return installManifest.Installed;
        }
        /// <summary>
        /// Same flow as ValidateInstalledRate, except the NOT_APPLICABLE marker is read from
        /// MinimumVersion; the comparison itself still uses package.Version.
        /// </summary>
        public Boolean ValidateInstalledPatch(SoftwareManifest installManifest)
        {
            Boolean allExist = true;
            Boolean allAreUpToDate = true;

            // check the manifest packages
            foreach (Package package in installManifest.Packages)
            {
                String foundVersion = RegistryUtils.GetValue(package.KeyPath);

                // status exists
                package.Installed = !(string.IsNullOrEmpty(foundVersion));

                // found installation
                if (package.Installed)
                {
                    string manifestVersionToCompare = package.Version;

                    // Covers Manifest v1 and v2
                    if (package.PrimaryPackage)
                    {
                        // riginally no defined version at the manifest level... so use the current version as reference
                        // also allows version to be overriden by the exe version
                        installManifest.Version = foundVersion;
                    }

                    // Null and empty are handled alike; either one proceeds to the version check.
                    string minVersion = package.MinimumVersion;
                    if (string.IsNullOrEmpty(minVersion))
                    {
                        minVersion = string.Empty;
                    }
                    //A package can be NOT SHOWN in the uninstall manifest using validate version="[NOT_APPLICABLE]"
                    if (minVersion != "[NOT_APPLICABLE]")
                    {
                        // MinimumVersion only decides whether to compare; the target version is
                        // package.Version.
                        System.Version validateVersion = SystemUtils.GetVersion(manifestVersionToCompare);
                        // base version higher
                        if (SystemUtils.GetVersion(foundVersion) < validateVersion)
                        {
                            // update needed due to version
                            package.Update = true;
                        }
                        // installed version is the same as base version check for installed patch version
                        else if (!string.IsNullOrEmpty(package.PatchGuid))
                        {
                            // look for the version regardless as it may have been un-installed and clean up via file system but leave the key behind
                            Boolean isPatchInstalled = RegistryUtils.IsPatchInstalled(package.KeyPath.InputName, package.PatchGuid);

                            // if not installed set for adding
                            package.Update = !isPatchInstalled;
                        }
                        else
                        {
                            // no patch yet.
                            package.Update = false;
                        }

                        //any other found flags the check at the manifest level
                        if (package.Update)
                        {
                            allAreUpToDate = false;
                        }
                    }
                    else
                    {
                        // n/a is good indication version checking is not complete
                        package.Update = false;
                    }
                }
                else
                {
                    allExist = false;
                }
            }
            // The manifest counts as installed only if every package exists and is current, and
            // only then is it stored as PATCH_INSTALLED.
            installManifest.Installed = allExist && allAreUpToDate;
            installManifest.Update = false;

            if (installManifest.Installed)
            {
                AddManifest(ManifestType.PATCH_INSTALLED, installManifest);
            }

            return installManifest.Installed;
        }
        /// <summary>
        /// Like the patch and rate checks but with no patch-GUID lookup, a shortcut refresh for
        /// every package found, and a looser rule for the application: Installed becomes true when
        /// all packages exist even if some are outdated, and the manifest is then added as
        /// CORE_INSTALLED.
        /// </summary>
        public Boolean ValidateInstalledCore(SoftwareManifest installManifest)
        {
            Boolean allExist = true;
            Boolean allAreUpToDate = true;

            // check the manifest packages
            foreach (Package package in installManifest.Packages)
            {
                String foundVersion = RegistryUtils.GetValue(package.KeyPath);

                // status exists
                package.Installed = !(string.IsNullOrEmpty(foundVersion));

                // found installation
                if (package.Installed)
                {
                    // Needs the session value "TargetDir" to be a DirectoryInfo; any failure here,
                    // including a missing value or a failed cast, is only logged so validation
                    // carries on.
                    try
                    {
                        // refresh shortcuts
                        Activation.ActivationProcessor.MapShortcuts(new Activation.ActivationArgs(installManifest.RootUri, ((DirectoryInfo)Session.Get("TargetDir")).FullName, package.Activation));
                    }
                    catch (Exception e)
                    {
                        // Verbose only; a failed shortcut refresh does not change the package's
                        // installed or update state.
                        Logging.Logger.Verbose("Shortcut Update Failed = " + e.Message);
                    }

                    // quick sync of version info- saves time later on
                    string manifestVersionToCompare = package.Version;

                    // Covers Manifest v1 and v2
                    if (package.PrimaryPackage)
                    {
                        // riginally no defined version at the manifest level... so use the current version as reference
                        // also allows version to be overriden by the exe version
                        installManifest.Version = foundVersion;
                    }

                    string minVersion = package.MinimumVersion;
                    if (string.IsNullOrEmpty(minVersion))
                    {
                        minVersion = string.Empty;
                    }
                    //A package can be NOT SHOWN in the uninstall manifest using validate version="[NOT_APPLICABLE]"
                    if (minVersion != "[NOT_APPLICABLE]")
                    {
                        // Core has no patch step: a lower registry version flags the package,
                        // anything else clears it.
                        System.Version validateVersion = SystemUtils.GetVersion(manifestVersionToCompare);
                        // base version higher
                        if (SystemUtils.GetVersion(foundVersion) < validateVersion)
                        {
                            // update needed due to version
                            allAreUpToDate = false;
                            // need to update
                            package.Update = true;
                        }
                        else
                        {
                            package.Update = false;
                        }
                    }
                    else
                    {
                        // n/a is good indication version checking is not complete
                        package.Update = false;
                    }
                }
                else
                {
                    allExist = false;
                }
            }
            // Example: two packages both found, one older: the manifest gets Installed false, but
            // the application's Installed is true and the manifest is still added as
            // CORE_INSTALLED.
            installManifest.Installed = allExist && allAreUpToDate;
            installManifest.Update = false;
            Installed = allExist;
            // Resets the application Update flag, so running this after update manifests have been
            // finalized discards their result.
            Update = false;

            if (Installed)
            {
                AddManifest(ManifestType.CORE_INSTALLED, installManifest);
            }

            return Installed;
        }

        #region Manifest Integration Logic
        /// <summary>
        /// Checks core packages with no filter, marks the manifest for update when it is not fully
        /// installed, copies disable state from the summary, and persists via Save. It assigns the
        /// application Update outright, so it replaces anything patch or rate finalize set earlier.
        /// </summary>
        private void SourceManifestFinalizeCore()
        {
            if (Manifests.IsAvailable(ManifestType.CORE_UPDATE))
            {
                SoftwareManifest source = Manifests[ManifestType.CORE_UPDATE];
                string version = source.Version;

                // Null filter: core packages are judged on their own, not against another
                // manifest.
                PackageSummary summary = PackageDetector.UpdatePackagesStatus(source.Packages, null);

                source.Installed = summary.Installed;
                source.Update = !source.Installed;
                // The summary's version replaces the manifest's declared version.
                source.Version = summary.Version;
                Logging.Logger.Verbose("Core Manifest Status : Installed =" + source.Installed.ToString() + " : Update =" + (!source.Installed).ToString());

                // Disabled and its reason come from this summary and can be overwritten later by
                // rate finalize.
                Disabled = summary.IsDisabled;
                DisabledReason = summary.DisabledReason;
                Logging.Logger.Verbose("Application Disabled = " + Disabled.ToString());

                // core packages are tools only and mean uninstall and reinstall at the ind level if missing
                if (source.Category == SoftwareManifestCategory.Tools)
                {
                    // core installed if the tool pack is installed
                    Installed = source.Installed;
                }

                // bcore only applicatons are never udpated by downloading anthing... its gonna be left at the same status as checked
                Save(ManifestType.CORE_UPDATE, false);

                // Assignment rather than OR, unlike the patch and rate steps.
                Update = source.Update;
                Logging.Logger.Verbose("Application Update = " + Update.ToString());
            }
        }
        /// <summary>
        /// Judges patch packages, filtered against core packages when core itself needs an update.
        /// A disabled summary suppresses the patch update but does not disable the application. The
        /// result only raises the application Update flag, and only when the application is
        /// Installed.
        /// </summary>
        private void SourceManifestFinalizePatch()
        {
            if (Manifests.IsAvailable(ManifestType.PATCH_UPDATE))
            {
                SoftwareManifest source = Manifests[ManifestType.PATCH_UPDATE];

                Package[] filtermanifest = null;
                // The filter is used only while the core update manifest is flagged Update;
                // otherwise null is passed.
                if (Manifests.IsAvailable(ManifestType.CORE_UPDATE) && Manifests[ManifestType.CORE_UPDATE].Update)
                {
                    filtermanifest = Manifests[ManifestType.CORE_UPDATE].Packages;
                }

                PackageSummary summary = PackageDetector.UpdatePackagesStatus(source.Packages, filtermanifest);

                source.Installed = summary.Installed;
                // Update depends on whether all packages are current, not on Installed, so a
                // partly installed patch can still be flagged.
                source.Update = !summary.IsAllPackatesUpToDate;
                source.Version = summary.Version;
                Logging.Logger.Verbose("Patch Manifest Status : Installed =" + source.Installed.ToString() + " : Update =" + (!source.Installed).ToString());


                //special case for patch disabled when corupdate still required
                //application can not be updated with a patch at this point in time
                if (summary.IsDisabled)
                {
                    // Set before Save so the persisted state and the OR below both see no patch
                    // update.
                    source.Update = false;
                    Logging.Logger.Verbose("Not application patch. " + summary.DisabledReason);
                }

                // patches only add no other adjustments made to status
                Save(ManifestType.PATCH_UPDATE, false);


                // Example: Update false, Installed true, patch needs update gives true; when not
                // Installed the patch never flags the application.
                Update = Update || (Installed && source.Update);
                Logging.Logger.Verbose("Application Update = " + Update.ToString());


            }
        }
        /// <summary>
        /// Same pattern as patch finalize, but the rate summary also sets the application's
        /// Disabled state and reason, overwriting what core finalize set.
        /// </summary>
        private void SourceManifestFinalizeRate()
        {
            if (Manifests.IsAvailable(ManifestType.RATE_UPDATE))
            {
                SoftwareManifest source = Manifests[ManifestType.RATE_UPDATE];
                string version = source.Version;

                Package[] filterManifest = null;

                if (Manifests.IsAvailable(ManifestType.CORE_UPDATE) && Manifests[ManifestType.CORE_UPDATE].Update)
                {
                    filterManifest = Manifests[ManifestType.CORE_UPDATE].Packages;
                }

                // Checked second, so patch packages replace core packages as the filter when both
                // need an update.
                if (Manifests.IsAvailable(ManifestType.PATCH_UPDATE) && Manifests[ManifestType.PATCH_UPDATE].Update)
                {
                    filterManifest = Manifests[ManifestType.PATCH_UPDATE].Packages;
                }

                PackageSummary summary = PackageDetector.UpdatePackagesStatus(source.Packages, filterManifest);

                source.Installed = summary.Installed;
                source.Update = !(summary.IsAllPackatesUpToDate);
                source.Version = summary.Version;
                Logging.Logger.Verbose("Rate Manifest Status : Installed =" + source.Installed.ToString() + " : Update =" + (!source.Installed).ToString());

                // Whatever the rate summary reports wins over the earlier core result.
                Disabled = summary.IsDisabled;
                DisabledReason = summary.DisabledReason;
                Logging.Logger.Verbose("Application Disabled = " + Disabled.ToString());


                Save(ManifestType.RATE_UPDATE, false);


                // Only raises Update, never clears it, and only for an installed application.
                Update = Update || (Installed && source.Update);
                Logging.Logger.Verbose("Application Update = " + Update.ToString());
            }
        }
        #endregion Manifest Integration Logic

        /// <summary>
        /// Picks the manifest to persist for an update type. With newInstall, the update manifest
        /// itself is saved as installed. Otherwise, if the update manifest needs an update, the
        /// existing installed manifest (its own type, else CORE_INSTALLED) is re-saved with any
        /// install-by date copied into it; if it is already installed it is promoted. With no
        /// update manifest, the installed one is re-saved. The result is stamped, written to disk
        /// and re-added under the installed type.
        /// </summary>
        public void Save(ManifestType updateType, Boolean newInstall)
        {
            // May be switched to CORE_INSTALLED below when the matching installed manifest is
            // absent, which also changes the file extension used.
            ManifestType installType = GetInstalledManifestType(updateType);
            SoftwareManifest manifest = null;

            if (Manifests.IsAvailable(updateType))
            {
                // A new install promotes the downloaded update manifest straight to the installed
                // record.
                if (newInstall)
                {
                    manifest = Manifests[updateType];
                }
                else if (Manifests[updateType].Update)
                {
                    // Falls back to the core installed manifest, so a patch or rate expiration can
                    // end up written into the core file.
                    if (Manifests.IsAvailable(installType))
                    {
                        manifest = Manifests[installType];
                    }
                    else
                    if (Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
                    {
                        installType = ManifestType.CORE_INSTALLED;
                        manifest = Manifests[ManifestType.CORE_INSTALLED];
                    }

                    if (manifest != null)
                    {
                        // Only copied when the update manifest marks the install-by date as
                        // specified; otherwise the installed manifest keeps its own expiration and
                        // grace days.
                        if (Manifests[updateType].InstallByDateSpecified) //use domain owner preferences to update expiration key global to package
                        {
                            manifest.ExpirationDate = Manifests[updateType].InstallByDate;
                            manifest.ExpirationGraceDays = Manifests[updateType].InstallByGraceDays;
                        }
                    }
                }
                else if (Manifests[updateType].Installed)
                {
                    // An update manifest that is already fully installed becomes the installed
                    // record.
                    manifest = Manifests[updateType];
                }
            }
            else if (Manifests.IsAvailable(installType))
            {
                manifest = Manifests[installType];
            }
            else if (Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
            {
                installType = ManifestType.CORE_INSTALLED;
                manifest = Manifests[ManifestType.CORE_INSTALLED];
            }

            // When no manifest was chosen nothing is written and no last-checked date is stamped.
            if (manifest != null)
            {
                manifest.LastCheckedDate = DateTime.Now;
                manifest.LastCheckedDateSpecified = true;

                // Example: Id "abc" and PATCH_INSTALLED give "abc.PATCH.xml"; installType is
                // always one of the three installed types here, so the extension is never empty.
                string manifestFilePath = Path.Combine(Settings.ConfigurationPath, Id + GetInstalledManifestFileExtenstion(installType));

                XmlSerializer serializer = new XmlSerializer(typeof(SoftwareManifest));
                // The writer creates or overwrites the file; the using block closes it even if
                // serialization throws.
                using (XmlTextWriter writer = new XmlTextWriter(manifestFilePath, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    serializer.Serialize(writer, manifest);
                }

                // Installed type, so no finalize runs and the save does not recurse.
                AddManifest(installType, manifest);
            }
        }
        /// <summary>
        /// Every getter used here throws when CORE_INSTALLED is absent; the rate fields are filled
        /// only when RateEnabled reports a rate expiration date.
        /// </summary>
        public ExpirationInfo GetExpiration()
        {
            ExpirationInfo info = new ExpirationInfo();
            info.SoftwareStatus = SoftwareExpiraton;
            info.ExpirationDate = GetSoftExpirationDate();
            info.GraceDays = GraceDaysLeft();

            info.RateEnabled = RateEnabled();
            if (info.RateEnabled)
            {
                info.RateStatus = RateExpiration;
                info.RateExpirationDate = GetRateSoftExpirationDate();
                info.RateGraceDays = RateGraceDaysLeft();
            }
            return info;
        }
        /// <summary>
        /// Hard expiry is tested first. Example: soft expiry on day 10 with 5 grace days gives hard
        /// expiry on day 15; on day 12 this is EXPIRED, on day 16 OUT_OF_GRACE.
        /// </summary>
        public ExpirationStatus SoftwareExpiraton
        {
            get
            {
                DateTime cur = System.DateTime.Now;
                if (cur > GetHardExpirationDate())
                {
                    return ExpirationStatus.OUT_OF_GRACE;
                }
                else if (cur > GetSoftExpirationDate())
                {
                    return ExpirationStatus.EXPIRED;
                }
                return ExpirationStatus.NOT_EXPIRED;
            }
        }
        /// <summary>
        /// Same thresholds as SoftwareExpiraton, using the rate soft date and the shared grace
        /// days.
        /// </summary>
        public ExpirationStatus RateExpiration
        {
            get
            {
                DateTime cur = System.DateTime.Now;
                if (cur > GetRateHardExpirationDate())
                {
                    return ExpirationStatus.OUT_OF_GRACE;
                }
                else if (cur > GetRateSoftExpirationDate())
                {
                    return ExpirationStatus.EXPIRED;
                }
                return ExpirationStatus.NOT_EXPIRED;
            }
        }
        /// <summary>
        /// Prefers the update manifest's value, then the installed one, and returns 0 when neither
        /// core manifest exists.
        /// </summary>
        public int GetDisplayOrder()
        {
            if (Manifests.IsAvailable(ManifestType.CORE_UPDATE))
            {
                return Manifests[ManifestType.CORE_UPDATE].DisplayOrder;
            }
            else if (Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
            {
                return Manifests[ManifestType.CORE_INSTALLED].DisplayOrder;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same precedence and default as GetDisplayOrder.
        /// </summary>
        public int GetInstallOrder()
        {
            if (Manifests.IsAvailable(ManifestType.CORE_UPDATE))
            {
                return Manifests[ManifestType.CORE_UPDATE].InstallOrder;
            }
            else if (Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
            {
                return Manifests[ManifestType.CORE_INSTALLED].InstallOrder;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Linear search by exact Id within the installed core manifest's products; throws when the
        /// list is null or no product matches.
        /// </summary>
        public Product Product(string productId)
        {
            Product[] products = Manifests[ManifestType.CORE_INSTALLED].Products;
            if (products != null)
            {
                foreach (Product product in products)
                {
                    if (product.Id == productId)
                    {
                        return product;
                    }
                }
            }

            throw new Exception("Product " + productId + " not found to launch.");
        }


        /// <summary>
        /// TimeSpan.Days truncates toward zero and the +1 counts the current day. Example: hard
        /// expiry 2.5 days ahead gives 2 + 1 = 3; 0.5 days past gives 1; 1.5 days past gives 0.
        /// </summary>
        public int GraceDaysLeft()
        {
            return GetHardExpirationDate().Subtract(DateTime.Now).Days + 1;
        }

        /// <summary>
        /// Same arithmetic applied to the rate hard expiration date.
        /// </summary>
        public int RateGraceDaysLeft()
        {
            return GetRateHardExpirationDate().Subtract(DateTime.Now).Days + 1;
        }

        /// <summary>
        /// Layering, not a min or max: the core date is the base (used even if not marked
        /// specified), a specified patch date replaces it, and a specified rate date replaces that.
        /// Throws without an installed core manifest.
        /// </summary>
        public DateTime GetSoftExpirationDate()
        {
            if (Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
            {
                DateTime expire = Manifests[ManifestType.CORE_INSTALLED].ExpirationDate;
                if (Manifests.IsAvailable(ManifestType.PATCH_INSTALLED)
                    && Manifests[ManifestType.PATCH_INSTALLED].ExpirationDateSpecified)
                {
                    DateTime patchDate = Manifests[ManifestType.PATCH_INSTALLED].ExpirationDate;
                    expire = patchDate;
                }
                if (Manifests.IsAvailable(ManifestType.RATE_INSTALLED)
                    && Manifests[ManifestType.RATE_INSTALLED].ExpirationDateSpecified)
                {
                    DateTime rateDate = Manifests[ManifestType.RATE_INSTALLED].ExpirationDate;
                    expire = rateDate;
                }
                return expire;
            }
            else
            {
                throw new Exception("Core Manifest not installed.  Application expired.");
            }
        }
        /// <summary>
        /// Same core, then patch, then rate layering as GetSoftExpirationDate, using each
        /// manifest's Specified flag.
        /// </summary>
        public int GetCheckFrequencyDays()
        {
            if (Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
            {
                int frequency = Manifests[ManifestType.CORE_INSTALLED].CheckFrequencyDays;
                if (Manifests.IsAvailable(ManifestType.PATCH_INSTALLED)
                    && Manifests[ManifestType.PATCH_INSTALLED].CheckFrequencyDaysSpecified)
                {
                    int patchDays = Manifests[ManifestType.PATCH_INSTALLED].CheckFrequencyDays;
                    frequency = patchDays;
                }
                if (Manifests.IsAvailable(ManifestType.RATE_INSTALLED)
                    && Manifests[ManifestType.RATE_INSTALLED].CheckFrequencyDaysSpecified)
                {
                    int rateDays = Manifests[ManifestType.RATE_INSTALLED].CheckFrequencyDays;
                    frequency = rateDays;
                }
                return frequency;
            }
            else
            {
                throw new Exception("Core Manifest not installed.  Application has expired. CheckFrequencyDays failed.");
            }
        }

        /// <summary>
        /// Returns the most specific stamp available; Save sets these stamps each time it writes a
        /// manifest.
        /// </summary>
        public DateTime GetLastCheckedDate()
        {
            if (Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
            {
                DateTime last = Manifests[ManifestType.CORE_INSTALLED].LastCheckedDate;
                if (Manifests.IsAvailable(ManifestType.PATCH_INSTALLED)
                    && Manifests[ManifestType.PATCH_INSTALLED].LastCheckedDateSpecified)
                {
                    DateTime patchSoft = Manifests[ManifestType.PATCH_INSTALLED].LastCheckedDate;
                    last = patchSoft;
                }
                if (Manifests.IsAvailable(ManifestType.RATE_INSTALLED)
                    && Manifests[ManifestType.RATE_INSTALLED].LastCheckedDateSpecified)
                {
                    DateTime rateSoft = Manifests[ManifestType.RATE_INSTALLED].LastCheckedDate;
                    last = rateSoft;
                }
                return last;
            }
            else
            {
                throw new Exception("Core Manifest not installed.  Application has expired. LastCheckedDate failed.");
            }
        }

        /// <summary>
        /// Same layering over RateExpirationDate and its own Specified flags.
        /// </summary>
        public DateTime GetRateSoftExpirationDate()
        {
            if (Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
            {
                DateTime expire = Manifests[ManifestType.CORE_INSTALLED].RateExpirationDate;
                if (Manifests.IsAvailable(ManifestType.PATCH_INSTALLED)
                    && Manifests[ManifestType.PATCH_INSTALLED].RateExpirationDateSpecified)
                {
                    DateTime patchDate = Manifests[ManifestType.PATCH_INSTALLED].RateExpirationDate;
                    expire = patchDate;
                }
                if (Manifests.IsAvailable(ManifestType.RATE_INSTALLED)
                    && Manifests[ManifestType.RATE_INSTALLED].RateExpirationDateSpecified)
                {
                    DateTime rateDate = Manifests[ManifestType.RATE_INSTALLED].RateExpirationDate;
                    expire = rateDate;
                }
                return expire;
            }
            else
            {
                throw new Exception("Core Manifest not installed.  Application has expired. ExpirationDate failed.");
            }
        }

        /// <summary>
        /// Stricter than the Installed property: ValidateInstalledCore sets the manifest's
        /// Installed only when every core package exists and is current.
        /// </summary>
        public Boolean IsInstalled()
        {
            return Manifests.IsAvailable(ManifestType.CORE_INSTALLED) && Manifests[ManifestType.CORE_INSTALLED].Installed;
        }

        /// <summary>
        /// Soft date plus grace days, where the core value is replaced by any non-zero patch or
        /// rate value (zero is taken as not set). Example: core 10, patch 0, rate 3 gives 3 days.
        /// </summary>
        public DateTime GetHardExpirationDate()
        {
            DateTime expireDate = GetSoftExpirationDate();
            if (Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
            {
                int graceDays = Manifests[ManifestType.CORE_INSTALLED].ExpirationGraceDays;

                if (Manifests.IsAvailable(ManifestType.PATCH_INSTALLED))
                {
                    int patchDays = Manifests[ManifestType.PATCH_INSTALLED].ExpirationGraceDays;
                    if (patchDays != 0)
                    {
                        graceDays = patchDays;
                    }
                }

                if (Manifests.IsAvailable(ManifestType.RATE_INSTALLED))
                {
                    int rateDays = Manifests[ManifestType.RATE_INSTALLED].ExpirationGraceDays;
                    if (rateDays != 0)
                    {
                        graceDays = rateDays;
                    }
                }

                return expireDate.AddDays(graceDays);
            }
            else
            {
                throw new Exception("Core Manifest not installed.  Application expired.");
            }
        }

        /// <summary>
        /// Uses the same ExpirationGraceDays as the software date, applied to the rate soft date.
        /// </summary>
        public DateTime GetRateHardExpirationDate()
        {
            DateTime expireDate = GetRateSoftExpirationDate();
            if (Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
            {
                int graceDays = Manifests[ManifestType.CORE_INSTALLED].ExpirationGraceDays;

                if (Manifests.IsAvailable(ManifestType.PATCH_INSTALLED))
                {
                    int patchDays = Manifests[ManifestType.PATCH_INSTALLED].ExpirationGraceDays;
                    if (patchDays != 0)
                    {
                        graceDays = patchDays;
                    }
                }

                if (Manifests.IsAvailable(ManifestType.RATE_INSTALLED))
                {
                    int rateDays = Manifests[ManifestType.RATE_INSTALLED].ExpirationGraceDays;
                    if (rateDays != 0)
                    {
                        graceDays = rateDays;
                    }
                }

                return expireDate.AddDays(graceDays);
            }
            else
            {
                throw new Exception("Core Manifest not installed.  Application expired.");
            }
        }

        /// <summary>
        /// Any type other than the three update types, including the installed types themselves,
        /// maps to CORE_INSTALLED.
        /// </summary>
        public ManifestType GetInstalledManifestType(ManifestType updateType)
        {
            ManifestType type = ManifestType.CORE_INSTALLED;

            if (updateType == ManifestType.CORE_UPDATE)
            {
                type = ManifestType.CORE_INSTALLED;
            }
            else if (updateType == ManifestType.PATCH_UPDATE)
            {
                type = ManifestType.PATCH_INSTALLED;
            }
            else if (updateType == ManifestType.RATE_UPDATE)
            {
                type = ManifestType.RATE_INSTALLED;
            }

            return type;
        }

        /// <summary>
        /// Returns an empty string for types other than the three installed ones.
        /// </summary>
        public String GetInstalledManifestFileExtenstion(ManifestType installType)
        {
            string useExt = string.Empty;

            if (installType == ManifestType.CORE_INSTALLED)
            {
                useExt = ".CORE.xml";
            }
            else if (installType == ManifestType.PATCH_INSTALLED)
            {
                useExt = ".PATCH.xml";
            }
            else if (installType == ManifestType.RATE_INSTALLED)
            {
                useExt = ".RATE.xml";
            }

            return useExt;
        }

        /// <summary>
        /// Returns the installed manifest's id only when it is installed and not flagged Update; an
        /// absent or outdated manifest gives an empty string.
        /// </summary>
        public string GetManifestIdInstalled(ManifestType updateType)
        {
            ManifestType installType = GetInstalledManifestType(updateType);

            if (Manifests.IsAvailable(installType) && Manifests[installType].Installed && !Manifests[installType].Update)
            {
                return Manifests[installType].ManifestId;
            }
            else
            {
                return (string.Empty);
            }
        }
        public void SetManifestIdDifference(ManifestType type, bool isDifferent)
        {
        }

        /// <summary>
        /// Based only on the installed core manifest marking its rate expiration date as specified;
        /// patch and rate manifests are not consulted.
        /// </summary>
        public Boolean RateEnabled()
        {
            return Manifests.IsAvailable(ManifestType.CORE_INSTALLED) && Manifests[ManifestType.CORE_INSTALLED].RateExpirationDateSpecified;
        }
        #endregion Size Methods
        #endregion Methods
    }
}

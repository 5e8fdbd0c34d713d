/*
 * Installer is a singleton created on first use of Instance, and it keeps most of its working
 * state in the shared Session and Settings. CheckForUpdates must run before the other operations:
 * it loads the installed configuration, reads the core, patch and rate source manifests, and fills
 * SoftwareList with software manifests whose files are marked for download. OnSelectionChange sets
 * which software is selected. Download then fetches the marked files into a cache folder per
 * software, and Install runs each package's activation from that cache. Both report progress and
 * check for cancellation through the optional BackgroundWorker. LaunchProduct and SoftwareCheck
 * work only from installed configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Activation;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Download;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Downnload;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Exceptions;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Logging;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
    /// <summary>
    /// Checks the update sources against the installed software, downloads and installs the
    /// selected updates, and launches installed products.
    /// </summary>
    public class Installer
    {
        /// <summary>
        /// The software id of this program itself.
        /// </summary>
        public const string SOFTWARE_ID = "PSU";

        /// <summary>
        /// This order (core, patch, rate) is the loop order in CheckForUpdates, Download and
        /// Install, so within one software core packages are installed before patch packages, and
        /// patch packages before rate packages.
        /// </summary>
        private static readonly ManifestType[] UPDATE_TYPES = { ManifestType.CORE_UPDATE, ManifestType.PATCH_UPDATE, ManifestType.RATE_UPDATE };

        private static Installer instance;
        /// <summary>
        /// Created from the connection settings on first need and kept afterwards;
        /// ResetDownloadWorker clears it so the next download rebuilds it.
        /// </summary>
        private DownloadWorker downloadWorker;

        public static Installer Instance
        {
            get { return instance ?? (instance = new Installer()); }
        }

        private Installer()
        {
            // APP_PATH is set only if the session does not already have one, so a path chosen
            // earlier wins over the AppDomain base directory.
            if (string.IsNullOrEmpty(Session.GetString("APP_PATH")))
            {
                Session.SetString("APP_PATH", AppDomain.CurrentDomain.BaseDirectory);
            }
            // TargetDirectory is derived from APP_PATH, so this line must come after APP_PATH is
            // set.
            Session.Set("TargetDir", TargetDirectory);
            InstallResult = new InstallResult();
        }

        #region Properties
        /// <summary>
        /// These three properties index Session.SourceManifests by type; ReadSource fills fields on
        /// these same entries and does not add new ones.
        /// </summary>
        public SourceManifestResult MediaCore { get { return Session.SourceManifests[ManifestType.CORE_UPDATE]; } }
        public SourceManifestResult MediaPatch { get { return Session.SourceManifests[ManifestType.PATCH_UPDATE]; } }
        public SourceManifestResult MediaRate { get { return Session.SourceManifests[ManifestType.RATE_UPDATE]; } }

        public bool MediaAnyAvailable
        {
            // True when at least one source was read; MediaAllAvailable below needs all three.
            get { return MediaCore.IsAvailable() || MediaPatch.IsAvailable() || MediaRate.IsAvailable(); }
        }

        public bool MediaAllAvailable
        {
            get { return MediaCore.IsAvailable() && MediaPatch.IsAvailable() && MediaRate.IsAvailable(); }
        }

        public bool IsMaintenance
        {
            get { return Settings.Maintenance; }
        }

        /// <summary>
        /// A first use on a machine where an older product left its keycode.
        /// </summary>
        public bool IsPMIUpgrade
        {
            // Install sets Maintenance to true when it finishes, so this property is false after
            // any install run on this machine.
            get { return !Settings.Maintenance && !string.IsNullOrEmpty(PMIUpgradeUtils.GetInstalledKeycode()); }
        }

        /// <summary>
        /// This program itself is installed and has an update.
        /// </summary>
        public bool IsPSUUpdate
        {
            get
            {
                Software software;
                // TryGetValue short-circuits the check, so when no entry exists for the program's
                // own id the result is false and IsInstalled is not called.
                return SoftwareList.TryGetValue(SOFTWARE_ID, out software) && software.IsInstalled() && software.Update;
            }
        }

        public Dictionary<string, Software> SoftwareList
        {
            get { return Session.SoftwareList; }
        }

        /// <summary>
        /// The parent of the program's folder, where software is installed.
        /// </summary>
        public DirectoryInfo TargetDirectory
        {
            // With APP_PATH C:\Apps\PSU\, the trim gives C:\Apps\PSU, and its Parent is C:\Apps,
            // which becomes the install target.
            get { return new DirectoryInfo(Session.GetString("APP_PATH").TrimEnd('\\', '/')).Parent; }
        }

        /// <summary>
        /// BackgroundWorker and DoWorkEventArgs may be null; Cancelled and Report check for that,
        /// so Download and Install also run without a worker.
        /// </summary>
        public BackgroundWorker BackgroundWorker { get; set; }
        public DoWorkEventArgs DoWorkEventArgs { get; set; }
        /// <summary>
        /// Each check, download and install run replaces this result. When software fails, it is
        /// set to that software's failed result, so it holds the last failure of the run.
        /// </summary>
        public InstallResult InstallResult { get; private set; }
        public bool DownloadOnly { get; set; }
        #endregion Properties

        #region Check
        /// <summary>
        /// Loads the installed configuration and, with sourceSearch, the update sources, for all
        /// software or for one.
        /// </summary>
        public void CheckForUpdates(string softwareId, bool sourceSearch)
        {
            Logger.Information("Checking for updates of " + softwareId);
            // Clearing the session drops software lists and source results from earlier checks, so
            // every check starts empty.
            Session.Clear();
            InstallResult = new InstallResult();
            // Checking the program's own id means checking all software; any other id limits the
            // check to that one software.
            bool all = softwareId == SOFTWARE_ID;

            foreach (string coreFile in Directory.GetFiles(Settings.ConfigurationPath, "*.CORE.xml"))
            {
                string id = Path.GetFileName(coreFile);
                // For example, ABC.CORE.xml gives the id ABC.
                id = id.Substring(0, id.Length - ".CORE.xml".Length);
                if (all || id == softwareId)
                {
                    LoadInstalled(id, coreFile);
                }
            }

            // Without a source search, only installed state is loaded, and the source results stay
            // as the cleared session left them.
            if (!sourceSearch)
            {
                return;
            }

            // ReadSource catches its own errors, so an unreachable source does not stop the other
            // two from being read.
            ReadSource(ManifestType.CORE_UPDATE, Settings.CoreManifestUri);
            ReadSource(ManifestType.PATCH_UPDATE, Settings.PatchManifestUri);
            ReadSource(ManifestType.RATE_UPDATE, Settings.RateManifestUri);

            foreach (ManifestType type in UPDATE_TYPES)
            {
                SourceManifestResult source = Session.SourceManifests[type];
                if (!source.IsAvailable() || source.SourceManifest.SoftwareList == null)
                {
                    continue;
                }
                // The group is chosen by the configured group id. When no group matches, FindGroup
                // returns null and IsInGroup then rejects every software of that source.
                SoftwareGroup group = FindGroup(source.SourceManifest, Settings.SoftwareGroupId);
                // Release notes are taken only from the core source's group.
                if (type == ManifestType.CORE_UPDATE && group != null && !string.IsNullOrEmpty(group.ReleaseNotes))
                {
                    Settings.ReleaseNotesUrl = group.ReleaseNotes;
                }

                foreach (Include include in source.SourceManifest.SoftwareList)
                {
                    if (!all && include.SoftwareId != softwareId)
                    {
                        continue;
                    }
                    Software software = GetSoftware(include.SoftwareId);
                    // Approved is recomputed for each source that lists the software, so the last
                    // such source in UPDATE_TYPES order decides its final value.
                    software.Approved = IsInGroup(group, include.SoftwareId);
                    if (!software.Approved)
                    {
                        continue;
                    }
                    string installedId = software.GetManifestIdInstalled(type);
                    // Software with no installed manifest of this type has an empty id, so its
                    // source manifest is always read.
                    if (!string.IsNullOrEmpty(installedId) && installedId == include.ManifestId)
                    {
                        Logger.Verbose(include.SoftwareId + " " + type + " unchanged: " + installedId);
                        continue;
                    }

                    Uri manifestUri = new Uri(new Uri(source.SourceManifest.RootUri), include.SoftwareUri);
                    SoftwareManifest manifest = Read<SoftwareManifest>(manifestUri, "software-manifest.xsd");
                    manifest.RootUri = new Uri(manifestUri, (manifest.RootUri ?? string.Empty).TrimEnd('/') + "/").ToString();
                    software.AddManifest(type, manifest);
                    // Files are marked only after the manifest is stored on the software, and
                    // Download later walks the same File objects.
                    MarkFiles(software, manifest);
                }
            }
        }

        /// <summary>
        /// Loads one software's installed core, patch and rate manifests, and removes those that no
        /// longer match what is installed.
        /// </summary>
        private Software LoadInstalled(string softwareId, string coreFile)
        {
            Software software = new Software(softwareId);
            // Any existing entry for this id is replaced, so earlier state for that software is
            // discarded.
            SoftwareList[softwareId] = software;

            InstalledConfiguration configuration = new InstalledConfiguration(softwareId, coreFile);
            // Patch and rate manifests are read and validated only when the core is valid;
            // otherwise their Valid flags are left as they were before Clean runs.
            configuration.Core().Valid = software.ValidateInstalledCore(Read<SoftwareManifest>(new Uri(coreFile), "software-manifest.xsd"));
            if (configuration.Core().Valid)
            {
                if (configuration.Patch().Exists)
                {
                    configuration.Patch().Valid = software.ValidateInstalledPatch(Read<SoftwareManifest>(new Uri(configuration.Patch().Path), "software-manifest.xsd"));
                }
                if (configuration.Rate().Exists)
                {
                    configuration.Rate().Valid = software.ValidateInstalledRate(Read<SoftwareManifest>(new Uri(configuration.Rate().Path), "software-manifest.xsd"));
                }
            }
            configuration.Clean();
            return software;
        }

        private void ReadSource(ManifestType type, string uri)
        {
            SourceManifestResult result = Session.SourceManifests[type];
            try
            {
                // Media is recorded before the read, so it is kept even when the read fails.
                result.Media = UriUtils.GetMediaType(uri);
                SourceManifest manifest = Read<SourceManifest>(new Uri(uri), "update-manifest.xsd");
                manifest.RootUri = new Uri(new Uri(uri), manifest.RootUri ?? string.Empty).ToString();
                result.SourceManifest = manifest;
            }
            catch (Exception e)
            {
                Logger.Error("Source " + uri + " not available: " + e.Message);
                // The exception is kept on the result and not rethrown, so the check continues
                // with the other sources.
                result.Exception = e;
            }
        }

        /// <summary>
        /// Returns the first group with a matching id, or null when there are no groups or no
        /// match.
        /// </summary>
        private static SoftwareGroup FindGroup(SourceManifest source, string groupId)
        {
            if (source.SoftwareGroups != null)
            {
                foreach (SoftwareGroup group in source.SoftwareGroups)
                {
                    if (group.Id == groupId)
                    {
                        return group;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns false for a null group or a null include list, so the software is not approved.
        /// </summary>
        private static bool IsInGroup(SoftwareGroup group, string softwareId)
        {
            if (group != null && group.Include != null)
            {
                foreach (Include include in group.Include)
                {
                    if (include.SoftwareId == softwareId)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Software found only in a source, and not installed, gets a new entry here.
        /// </summary>
        private Software GetSoftware(string softwareId)
        {
            Software software;
            if (!SoftwareList.TryGetValue(softwareId, out software))
            {
                software = new Software(softwareId);
                SoftwareList[softwareId] = software;
            }
            return software;
        }

        /// <summary>
        /// Marks for download each file of a package to install, unless the cache holds it whole.
        /// </summary>
        private static void MarkFiles(Software software, SoftwareManifest manifest)
        {
            // Missing package or file arrays are treated as empty.
            foreach (Package package in manifest.Packages ?? new Package[0])
            {
                foreach (Manifest.File file in package.Files ?? new Manifest.File[0])
                {
                    FileInfo cached = new FileInfo(CacheFile(software, file));
                    // A file is marked only when its manifest and package are flagged for update
                    // and the cached copy is missing or differs in size. For example, with a
                    // DownloadSize of 2048, a cached 2048-byte file is not marked, but a cached
                    // 1000-byte file is marked and downloaded again; only the size is compared.
                    file.Update = manifest.Update && package.Update && !(cached.Exists && cached.Length == file.DownloadSize);
                }
            }
        }

        private static string CacheFolder(Software software)
        {
            // Download writes here and Install passes this folder as the activation root, so both
            // use the same place, such as CachePath\ABC.
            return Path.Combine(Settings.CachePath, software.Id);
        }

        private static string CacheFile(Software software, Manifest.File file)
        {
            return Path.Combine(CacheFolder(software), file.Name);
        }

        /// <summary>
        /// Reads a manifest from a file or over http(s), checks it against its schema and
        /// deserializes it.
        /// </summary>
        private T Read<T>(Uri uri, string schema)
        {
            string path = uri.LocalPath;
            if (!uri.IsFile)
            {
                // Every remote manifest goes to the same file name, so each read overwrites the
                // previous download before reading it.
                path = Path.Combine(Settings.CachePath, "manifest.download");
                GetDownloadWorker().DownloadFile(uri.ToString(), path);
            }
            string text = System.IO.File.ReadAllText(path);

            // The schema is an embedded resource named by the caller; only the first validation
            // error is put into the exception message.
            using (Stream xsd = Assembly.GetExecutingAssembly().GetManifestResourceStream(schema))
            {
                SchemaValidator validator = new SchemaValidator(text, xsd);
                if (!validator.Validate())
                {
                    throw new InvalidDataException("Manifest " + uri + " is not valid: " + validator.Errors[0].Message);
                }
            }
            // The text that was validated is the text that is deserialized, so the file is not
            // read twice.
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(text));
        }

        /// <summary>
        /// The core source's software group whose code is the keycode.
        /// </summary>
        public SoftwareGroup GetSoftwareGroupFromKeycode(string keycode)
        {
            // An unavailable core source, a missing group list, an empty keycode or no matching
            // code all end in KeycodeInvalidException.
            if (MediaCore.IsAvailable() && MediaCore.SourceManifest.SoftwareGroups != null)
            {
                foreach (SoftwareGroup group in MediaCore.SourceManifest.SoftwareGroups)
                {
                    if (!string.IsNullOrEmpty(keycode) && group.Code == keycode)
                    {
                        return group;
                    }
                }
            }
            throw new KeycodeInvalidException("The keycode " + keycode + " is not valid.");
        }

        public void OnSelectionChange(object sender, SelectionChangeEventArgs e)
        {
            Software software;
            // Ids not in SoftwareList are ignored, so the selection can only mark software found
            // by a check.
            if (SoftwareList.TryGetValue(e.SoftwareId, out software))
            {
                software.Selected = e.Selected;
            }
        }
        #endregion Check

        #region Download
        private DownloadWorker GetDownloadWorker()
        {
            return downloadWorker ?? (downloadWorker = new DownloadWorker(Settings.ConnectionType, Settings.ProxyAddress, Settings.ProxyUserId, Settings.ProxyPassword));
        }

        /// <summary>
        /// The next download uses the connection settings as they are now.
        /// </summary>
        public void ResetDownloadWorker()
        {
            downloadWorker = null;
        }

        private List<Software> SelectedSoftware()
        {
            List<Software> selected = new List<Software>();
            foreach (Software software in SoftwareList.Values)
            {
                if (software.Selected)
                {
                    selected.Add(software);
                }
            }
            // Software is sorted by ascending install order; List.Sort is not stable, so software
            // with equal order may come in any order.
            selected.Sort((first, second) => first.GetInstallOrder().CompareTo(second.GetInstallOrder()));
            return selected;
        }

        private bool Cancelled()
        {
            // Setting Cancel on the DoWorkEventArgs lets the worker's completion report the run as
            // cancelled.
            if (BackgroundWorker != null && BackgroundWorker.CancellationPending)
            {
                if (DoWorkEventArgs != null)
                {
                    DoWorkEventArgs.Cancel = true;
                }
                return true;
            }
            return false;
        }

        private void Report(int percent, object state)
        {
            // ReportProgress throws when the worker does not report progress, so the flag is
            // checked first.
            if (BackgroundWorker != null && BackgroundWorker.WorkerReportsProgress)
            {
                BackgroundWorker.ReportProgress(percent, state);
            }
        }

        /// <summary>
        /// Downloads every file marked for update of the selected software into the cache.
        /// </summary>
        public void Download()
        {
            InstallResult = new InstallResult(InstallResultAction.DOWNLOAD);
            long total = 0;
            // The total is summed before any file is fetched, and the percentages below are based
            // on it.
            foreach (Software software in SelectedSoftware())
            {
                total += software.GetTotalDownloadByteSize();
            }

            long done = 0;
            Stopwatch watch = Stopwatch.StartNew();
            FileWorker fileWorker = new FileWorker();
            foreach (Software software in SelectedSoftware())
            {
                try
                {
                    foreach (ManifestType type in UPDATE_TYPES)
                    {
                        if (!software.Manifests.IsAvailable(type))
                        {
                            continue;
                        }
                        SoftwareManifest manifest = software.Manifests[type];
                        foreach (Package package in manifest.Packages ?? new Package[0])
                        {
                            foreach (Manifest.File file in package.Files ?? new Manifest.File[0])
                            {
                                if (!file.Update)
                                {
                                    continue;
                                }
                                // Cancellation is checked before each file; returning here also
                                // skips the final Download finished report.
                                if (Cancelled())
                                {
                                    return;
                                }
                                Report(0, new StatusChangeEvent(software.Name, "Downloading " + file.Name));
                                string localPath = CacheFile(software, file);
                                Directory.CreateDirectory(Path.GetDirectoryName(localPath));
                                string uri = new Uri(new Uri(manifest.RootUri), file.Name).ToString();
                                // File URIs, such as a local or network share source, are copied
                                // by FileWorker; everything else goes through the download worker
                                // and its proxy.
                                if (new Uri(uri).IsFile)
                                {
                                    fileWorker.CopyFileLocal(uri, localPath);
                                }
                                else
                                {
                                    GetDownloadWorker().DownloadFile(uri, localPath);
                                }
                                // Clearing the flag means a repeated Download skips files already
                                // fetched in this session.
                                file.Update = false;
                                done += file.DownloadSize;
                                // For example, 50 MB done of 200 MB reports 25. A total of zero
                                // reports 100, which avoids dividing by zero.
                                Report(total == 0 ? 100 : (int)(done * 100 / total), Progress(done, total, watch.Elapsed.TotalSeconds));
                            }
                        }
                    }
                    // A failure stops the remaining files of this software only; the loop
                    // continues with the next selected software.
                    software.InstallResult = new InstallResult(InstallResultAction.DOWNLOAD);
                }
                catch (Exception e)
                {
                    Logger.Error("Download of " + software.Name + " failed: " + e.Message);
                    software.InstallResult = new InstallResult(InstallResultAction.DOWNLOAD, e);
                    InstallResult = software.InstallResult;
                    Report(0, new StatusChangeEvent(software.Name, "Download of " + software.Name + " failed: " + e.Message));
                }
            }
            Report(100, new StatusChangeEvent(string.Empty, "Download finished."));
        }

        private static DownloadProgressEventArgs Progress(long done, long total, double seconds)
        {
            DownloadProgressEventArgs progress = new DownloadProgressEventArgs();
            progress.TotalMegabytesDownloaded = done / 1048576;
            progress.TotalMegabytesToDownload = total / 1048576;
            progress.FileBytesToDownloaded = total - done;
            // Example: with 10 MB done of 40 MB after 20 seconds, the result is 10/40 MB, 31457280
            // bytes left and 10240 KB / 20 s = 512 KB/s.
            progress.KilobytesPerSecond = seconds > 0 ? (long)(done / 1024 / seconds) : 0;
            // Remaining time scales the elapsed time by bytes left over bytes done. In the
            // example, 20 × 30 MB / 10 MB gives 60 seconds, shown as 00:01:00 remaining.
            double remaining = done > 0 ? seconds * (total - done) / done : 0;
            progress.EstimatedTime = TimeSpan.FromSeconds((int)remaining).ToString() + " remaining";
            return progress;
        }

        /// <summary>
        /// The names of the selected software's products whose program runs now.
        /// </summary>
        public List<string> InstallValidateRunningProducts()
        {
            List<string> running = new List<string>();
            foreach (Software software in SelectedSoftware())
            {
                // Products of both the installed and the incoming core manifest are checked, so a
                // product being replaced is also found.
                foreach (ManifestType type in new ManifestType[] { ManifestType.CORE_INSTALLED, ManifestType.CORE_UPDATE })
                {
                    if (!software.Manifests.IsAvailable(type) || software.Manifests[type].Products == null)
                    {
                        continue;
                    }
                    foreach (Product product in software.Manifests[type].Products)
                    {
                        // The process name is the file name of ProcessLine without its extension;
                        // for example, bin\app.exe matches running processes named app.
                        string name = Path.GetFileNameWithoutExtension(product.ProcessLine ?? string.Empty);
                        if (name.Length > 0 && Process.GetProcessesByName(name).Length > 0 && !running.Contains(product.Name))
                        {
                            // Each product name is added once even when it is found in both
                            // manifests.
                            running.Add(product.Name);
                        }
                    }
                }
            }
            return running;
        }
        #endregion Download

        #region Install
        /// <summary>
        /// Installs the packages that need it of the selected software, in install order, and
        /// records what was installed.
        /// </summary>
        public void Install()
        {
            InstallResult = new InstallResult(InstallResultAction.INSTALL);
            bool restart = false;
            List<Software> selected = SelectedSoftware();
            for (int i = 0; i < selected.Count; i++)
            {
                Software software = selected[i];
                if (Cancelled())
                {
                    break;
                }
                // Progress moves by software count; for example, with 4 selected, the second one
                // starts at 25.
                Report(i * 100 / selected.Count, new StatusChangeEvent(software.Name, "Installing " + software.Name));
                try
                {
                    foreach (ManifestType type in UPDATE_TYPES)
                    {
                        if (!software.Manifests.IsAvailable(type) || !software.Manifests[type].Update)
                        {
                            continue;
                        }
                        foreach (Package package in software.Manifests[type].Packages ?? new Package[0])
                        {
                            // Packages without an activation are skipped and never run.
                            if (!package.Update || package.Activation == null)
                            {
                                continue;
                            }
                            Report(i * 100 / selected.Count, new StatusChangeEvent(software.Name, "Installing " + package.Name));
                            // The cache folder is an absolute path, which the Uri in
                            // ActivationArgs.FilePath accepts and turns back into a local path.
                            ActivationArgs args = new ActivationArgs(CacheFolder(software), TargetDirectory.FullName, package.Activation);
                            ActivationResult result = ActivationProcessor.Activate(args);
                            if (!result.Success)
                            {
                                // Throwing stops the remaining packages and types of this
                                // software, so Save is not called for this type; types saved
                                // earlier stay saved.
                                throw new Exception(package.Name + " failed to install (exit code " + result.ExitCode + ").");
                            }
                            // A restart request from any package of any software is kept for the
                            // end of the run.
                            restart = restart || result.RestartRequired;
                            ActivationProcessor.MapShortcuts(args);
                        }
                        // Runs once every package of the type has activated without failure.
                        software.Save(type, true);
                    }
                    software.InstallResult = new InstallResult(InstallResultAction.INSTALL);
                    Report((i + 1) * 100 / selected.Count, new StatusChangeEvent(software.Name, software.Name + " installed."));
                }
                catch (Exception e)
                {
                    Logger.Error("Install of " + software.Name + " failed: " + e.Message);
                    software.InstallResult = new InstallResult(InstallResultAction.INSTALL, e);
                    InstallResult = software.InstallResult;
                    Report((i + 1) * 100 / selected.Count, new StatusChangeEvent(software.Name, software.Name + " failed: " + e.Message));
                }
            }

            // Set even when software failed or the run was cancelled.
            Settings.Maintenance = true;
            if (restart)
            {
                Settings.RebootRestart = true;
                try
                {
                    // The Run key value points at the program file in APP_PATH; a failure to write
                    // it is only logged, and the install still completes.
                    RegistryUtils.SetLocalMachineValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", "PSURestart",
                        Path.Combine(Session.GetString("APP_PATH"), Path.GetFileName((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location)));
                }
                catch (Exception e)
                {
                    Logger.Error("Failed to write the restart key. " + e.Message);
                }
            }
            // Saves the Maintenance and restart flags set above.
            Settings.Save();
        }
        #endregion Install

        #region Launch
        /// <summary>
        /// Loads the software's installed configuration; returns the date its next check is due.
        /// </summary>
        public DateTime SoftwareCheck(string softwareId)
        {
            // The software's SoftwareList entry is replaced with freshly loaded installed state.
            Software software = LoadInstalled(softwareId, Path.Combine(Settings.ConfigurationPath, softwareId + ".CORE.xml"));
            // For example, a last check on day D with a frequency of 7 days gives D plus 7 days.
            return software.GetLastCheckedDate().AddDays(software.GetCheckFrequencyDays());
        }

        /// <summary>
        /// How to start an installed product, with its expiry and whether an update waits.
        /// </summary>
        public LaunchInfo LaunchProduct(string productId)
        {
            // The software id is the product id up to its first dot, so ABC.Viewer gives ABC; an
            // id without a dot is used whole.
            string softwareId = productId.Contains(".") ? productId.Substring(0, productId.IndexOf('.')) : productId;
            Software software;
            // Needs an installed core manifest in SoftwareList, loaded by SoftwareCheck or
            // CheckForUpdates beforehand.
            if (!SoftwareList.TryGetValue(softwareId, out software) || !software.Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
            {
                throw new LaunchProductException("The application " + productId + " is not installed.");
            }

            Product product;
            try
            {
                product = software.Product(productId);
            }
            catch (Exception e)
            {
                // Any error from looking up the product is rethrown as a LaunchProductException
                // with the same message.
                throw new LaunchProductException(e.Message);
            }

            LaunchInfo info = new LaunchInfo();
            info.Name = string.IsNullOrEmpty(product.Name) ? software.Name : product.Name;
            info.Expiration = software.GetExpiration();
            info.UpdateAvailable = software.Update;
            // Environment variables are expanded first; Path.Combine returns the second path
            // unchanged when it is rooted, so absolute process lines ignore the target folder.
            info.ProcessLine = Path.Combine(TargetDirectory.FullName, EnvironmentUtils.ReplaceEnvironmentVariables(product.ProcessLine));
            info.CommandLine = product.CommandLine;
            info.Parameters = product.Parameters;
            // A missing working directory gives the target folder itself.
            info.WorkingDirectory = Path.Combine(TargetDirectory.FullName, EnvironmentUtils.ReplaceEnvironmentVariables(product.WorkingDirectory ?? string.Empty));
            return info;
        }
        #endregion Launch
    }
}

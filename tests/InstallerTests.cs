/*
 * Drives the Installer singleton through check, download, install and launch against the sample
 * source: through file URIs by default, and over a local HttpListener in one test.
 * Installer.Instance, Session and Settings are shared by the whole process. So the constructor
 * saves APP_PATH and TargetDir and points the program and data folders into a new temporary root.
 * Dispose puts them back, nulls Settings' private _config and deletes what installs leave behind:
 * the registry keys of the two product codes and the Programs script. The Install helper chains
 * check, selection, download and install, asserting success after each step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Win32;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Downnload;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Exceptions;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using Xunit;
using File = System.IO.File;

namespace SoftwareUpdate.Tests
{
    /// <summary>
    /// The Installer's jobs against the sample source stubs/source (groups FULL and DEMO): check, download, install
    /// through the Windows Installer stand-in, launch. Each test has its own program folder (APP_PATH, whose parent
    /// is the target folder) and data folder; after it the settings are reloaded and Contoso Life's keys removed.
    /// </summary>
    public class InstallerTests : IDisposable
    {
        /// <summary>
        /// Product codes of the sample packages; Dispose deletes the keys that msiexec writes under
        /// them.
        /// </summary>
        private const string LifeCode = "{A508A8C4-5BB7-4014-B749-1CC1E0E2A08E}";
        private const string PsuCode = "{A2447E37-6B49-4D33-B560-BEAA9296043D}";
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Source = Path.GetFullPath(Path.Combine(Bin, "../../../../stubs/source"));
        private readonly Installer installer = Installer.Instance;
        /// <summary>
        /// Saved so Dispose can put back the session values that the constructor overwrites.
        /// </summary>
        private readonly string appPath = Session.GetString("APP_PATH");
        private readonly object targetDir = Session.Get("TargetDir");
        private readonly string root = Path.Combine(Path.GetTempPath(), "InstallerTests" + Guid.NewGuid().ToString("N"));

        public InstallerTests()
        {
            // Puts the msiexec.exe beside the tests first on PATH, once for each process, so
            // installs run it.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(Bin))
            {
                Environment.SetEnvironmentVariable("PATH", Bin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            }
            Session.SetString("APP_PATH", Directory.CreateDirectory(Path.Combine(root, "app")).FullName);
            // Stores the installer's target directory in the session under TargetDir; the earlier
            // value was saved in targetDir.
            Session.Set("TargetDir", installer.TargetDirectory);
            Settings.RootDataPath = Path.Combine(root, "data");
            // The trailing slash lets UseSource append the manifest file names to the folder URI.
            UseSource(new Uri(Source + "/").ToString());
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(RegistryUtils.UNINSTALL_REG_PATH + "\\" + LifeCode, false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Classes\Installer\Products\" + RegistryUtils.GetCompressedGuid(LifeCode), false);
            Registry.LocalMachine.DeleteSubKeyTree(RegistryUtils.UNINSTALL_REG_PATH + "\\" + PsuCode, false);
            string programs = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
            // CommonPrograms can be an empty string on some platforms; then no script was written
            // there to delete.
            if (programs != string.Empty) File.Delete(Path.Combine(programs, "Contoso Life.cmd"));
            // The singleton keeps its worker and DoWorkEventArgs, so a cancelled worker from one
            // test would otherwise cancel the next test's download.
            installer.BackgroundWorker = null;
            installer.DoWorkEventArgs = null;
            Session.SetString("APP_PATH", appPath);
            Session.Set("TargetDir", targetDir);
            Session.Clear();
            typeof(Settings).GetField("_config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Directory.Delete(root, true);
        }

        /// <summary>
        /// folderUri must end in a slash, because the file names are appended to it directly.
        /// </summary>
        private static void UseSource(string folderUri)
        {
            Settings.CoreManifestUri = folderUri + "core.xml";
            Settings.PatchManifestUri = folderUri + "patch.xml";
            Settings.RateManifestUri = folderUri + "rate.xml";
            Settings.SoftwareGroupId = "FULL";
        }

        private IEnumerable<string> Approved()
        {
            // Sorted by id, so the assertions can compare a fixed sequence.
            return installer.SoftwareList.Values.Where(software => software.Approved).Select(software => software.Id).OrderBy(id => id);
        }

        /// <summary>
        /// Check, select the software, download (progress reported) and install.
        /// </summary>
        private List<ProgressChangedEventArgs> Install(string softwareId)
        {
            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
            // Selecting the software is what makes the next Download fetch it.
            installer.OnSelectionChange(this, new SelectionChangeEventArgs(softwareId, true));
            List<ProgressChangedEventArgs> progress = new List<ProgressChangedEventArgs>();
            // Without WorkerReportsProgress, BackgroundWorker.ReportProgress throws
            // InvalidOperationException.
            installer.BackgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
            installer.BackgroundWorker.ProgressChanged += (sender, e) => progress.Add(e);
            installer.Download();
            Assert.True(installer.InstallResult.Successful);
            // The copy is taken before Install, because the handler keeps adding reports during
            // installation and the caller wants only the download's.
            List<ProgressChangedEventArgs> download = progress.ToList();
            installer.Install();
            Assert.True(installer.InstallResult.Successful);
            return download;
        }

        [Fact]
        public void CheckForUpdates_FileSource_OffersTheGroupsSoftware_AndReportsAnUnreadableSource()
        {
            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
            Assert.Equal(MediaType.REMOVABLE, installer.MediaCore.Media);
            // Group FULL approves these three, and each is offered as not installed, needing an
            // update, with a nonzero download size.
            Assert.Equal(new[] { "ESTATE", "LIFE", "PSU" }, Approved());
            Assert.All(installer.SoftwareList.Values, software => Assert.True(!software.Installed && software.Update && software.GetTotalDownloadByteSize() > 0));

            // Checking a single id leaves only that id in SoftwareList.
            installer.CheckForUpdates("LIFE", true);
            Assert.Equal(new[] { "LIFE" }, installer.SoftwareList.Keys);

            Settings.SoftwareGroupId = "DEMO";
            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
            // Group DEMO approves LIFE alone.
            Assert.Equal(new[] { "LIFE" }, Approved());

            // With the core unreadable, its exception is kept and the media stays removable. The
            // other sources still load, so some media is available but not all.
            Settings.CoreManifestUri = new Uri(Path.Combine(root, "missing.xml")).ToString();
            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
            Assert.NotNull(installer.MediaCore.Exception);
            Assert.Equal(MediaType.REMOVABLE, installer.MediaCore.Media);
            Assert.True(installer.MediaAnyAvailable);
            Assert.False(installer.MediaAllAvailable);
        }

        [Fact]
        public void GetSoftwareGroupFromKeycode_RefusesAKeycodeNoGroupCarries()
        {
            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
            // The check must come first so the groups that the keycode is matched against are
            // loaded.
            Assert.Throws<KeycodeInvalidException>(() => installer.GetSoftwareGroupFromKeycode("NOT-A-KEYCODE"));
        }

        [Fact]
        public void CheckForUpdatesAndDownload_OverHttp()
        {
            using (HttpListener listener = new HttpListener())
            {
                // Same free-port probe as in the download tests: the OS picks a port and the
                // listener takes it.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                string address = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
                probe.Stop();
                listener.Prefixes.Add(address);
                listener.Start();
                Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext context = listener.GetContext();
                        // Maps the URL path onto the source folder, so HTTP serves the same files
                        // as the file source, with 404 for anything absent.
                        string file = Path.Combine(Source, context.Request.Url.AbsolutePath.TrimStart('/'));
                        if (File.Exists(file)) context.Response.OutputStream.Write(File.ReadAllBytes(file), 0, (int)new FileInfo(file).Length);
                        else context.Response.StatusCode = 404;
                        context.Response.Close();
                    }
                });
                // The address already ends in a slash, as UseSource needs.
                UseSource(address);

                installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
                Assert.Equal(MediaType.INTERNET, installer.MediaCore.Media);
                Assert.Equal(new[] { "ESTATE", "LIFE", "PSU" }, Approved());
                installer.OnSelectionChange(this, new SelectionChangeEventArgs("LIFE", true));
                installer.Download();
                Assert.True(installer.InstallResult.Successful);
                // Cached files land under CachePath, then the software id, then their path within
                // the source.
                Assert.Equal(File.ReadAllBytes(Path.Combine(Source, "life/LIFE-1.msp")), File.ReadAllBytes(Path.Combine(Settings.CachePath, "LIFE/life/LIFE-1.msp")));
            }
        }

        [Fact]
        public void DownloadInstallAndLaunch_ContosoLife()
        {
            // Taken before installing, so it gives the lower bound of the next-check date asserted
            // below.
            DateTime installed = DateTime.Now;
            List<ProgressChangedEventArgs> progress = Install("LIFE");
            // The last progress report is at 100 percent, and the last download report has
            // FileBytesToDownloaded at 0.
            Assert.Equal(100, progress.Last().ProgressPercentage);
            Assert.Equal(0, progress.Select(e => e.UserState).OfType<DownloadProgressEventArgs>().Last().FileBytesToDownloaded);
            Assert.Equal("1.0.0", RegistryUtils.GetUninstallKeyValue("Contoso Life", "DisplayVersion", KeyPathArchitecture.x86));
            Assert.True(RegistryUtils.IsPatchInstalled("Contoso Life", "{858F85D0-63D5-4514-937D-D6A372E2ADD6}"));
            // Installed files go to root, the parent of the app folder that APP_PATH points to.
            Assert.True(File.Exists(Path.Combine(root, "LifeRates.dat")));
            string programs = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
            // When CommonPrograms is empty, the launch script is expected in root instead.
            Assert.Contains("/launch=LIFE.Main", File.ReadAllText(Path.Combine(programs == string.Empty ? root : programs, "Contoso Life.cmd")));
            // A successful install switches Settings.Maintenance on.
            Assert.True(Settings.Maintenance);

            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
            Software life = installer.SoftwareList["LIFE"];
            // After installing, a new check sees LIFE as installed with no update and no core
            // update available. Its three manifests are kept as LIFE.<type>.xml in the
            // configuration folder.
            Assert.True(life.Installed && !life.Update);
            Assert.False(life.Manifests.IsAvailable(ManifestType.CORE_UPDATE));
            Assert.All(new[] { "CORE", "PATCH", "RATE" }, type => Assert.True(File.Exists(Path.Combine(Settings.ConfigurationPath, "LIFE." + type + ".xml"))));
            // The next check falls seven days after the install: between installed+7d and now+7d.
            Assert.InRange(installer.SoftwareCheck("LIFE"), installed.AddDays(7), DateTime.Now.AddDays(7));

            LaunchInfo info = installer.LaunchProduct("LIFE.Main");
            // The Main entry launches SampleProduct.exe from the install folder, root.
            Assert.Equal(Path.Combine(root, "SampleProduct.exe"), info.ProcessLine);
            Assert.True(File.Exists(info.ProcessLine));
            Assert.Equal(ExpirationStatus.NOT_EXPIRED, info.Expiration.GetStatus());
            // An unknown entry of an installed product and an entry of software that is not
            // installed both throw LaunchProductException.
            Assert.Throws<LaunchProductException>(() => installer.LaunchProduct("LIFE.Other"));
            Assert.Throws<LaunchProductException>(() => installer.LaunchProduct("ESTATE.Main"));
        }

        [Fact]
        public void Download_CancelledDownloadsNothing_AndAMissingFileFailsIt()
        {
            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
            installer.OnSelectionChange(this, new SelectionChangeEventArgs("LIFE", true));
            // CancelAsync throws unless WorkerSupportsCancellation is set. Calling it before
            // Download sets CancellationPending, so Download stops at once, sets Cancel and leaves
            // the cache empty.
            installer.BackgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            installer.BackgroundWorker.CancelAsync();
            installer.DoWorkEventArgs = new DoWorkEventArgs(null);
            installer.Download();
            Assert.True(installer.DoWorkEventArgs.Cancel);
            Assert.Empty(Directory.GetFiles(Settings.CachePath, "*", SearchOption.AllDirectories));

            // Clearing the worker lets the second Download run without a pending cancel.
            installer.BackgroundWorker = null;
            // Moving the patch root to the empty temporary root makes a patch file missing.
            // Download then fails with action DOWNLOAD, and the same result object is stored on
            // the software.
            installer.SoftwareList["LIFE"].Manifests[ManifestType.PATCH_UPDATE].RootUri = new Uri(root + "/").ToString();
            installer.Download();
            Assert.False(installer.InstallResult.Successful);
            Assert.Equal(InstallResultAction.DOWNLOAD, installer.InstallResult.Action);
            Assert.Same(installer.InstallResult, installer.SoftwareList["LIFE"].InstallResult);
        }

        /// <summary>
        /// The update of this program itself: installed at 1.0.0 from the sample source, then found at 1.10.0 in a
        /// copy of that source (its package one byte longer, so the cached 1.0.0 package is not taken for it),
        /// downloaded and installed.
        /// </summary>
        [Fact]
        public void PsuUpdate_IsFound_DownloadedAndInstalled()
        {
            // The first install puts version 1.0.0 in place.
            Install(Installer.SOFTWARE_ID);
            string newer = Path.Combine(root, "newer");
            // Files with "product" in their path are not copied, so the newer source has none of
            // them.
            foreach (string file in Directory.GetFiles(Source, "*.*", SearchOption.AllDirectories).Where(file => !file.Contains("product")))
            {
                // Removing the source prefix and its separator leaves the path relative to the
                // source, which is rebuilt under newer.
                string copy = Path.Combine(newer, file.Substring(Source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                string text = File.ReadAllText(file).Replace("PSU.CORE.1.0.0", "PSU.CORE.1.10.0");
                // Replacing "1.0.0" does not touch the "1.10.0" written just before, because
                // "1.10.0" has no "1.0.0" inside it.
                File.WriteAllText(copy, copy.Contains("psu") ? text.Replace("1.0.0", "1.10.0").Replace("DownloadSize=\"167\"", "DownloadSize=\"168\"") : text);
            }
            UseSource(new Uri(newer + "/").ToString());
            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
            // The check finds the newer version of this program, so IsPSUUpdate is set.
            Assert.True(installer.IsPSUUpdate);

            Install(Installer.SOFTWARE_ID);
            Assert.Equal("1.10.0", RegistryUtils.GetUninstallKeyValue("Contoso Software Update", "DisplayVersion", KeyPathArchitecture.x86));
            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
            // With 1.10.0 installed, the same source offers nothing newer.
            Assert.False(installer.IsPSUUpdate);
        }
    }
}

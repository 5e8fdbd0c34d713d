/*
 * Calls ControlPanelForm's private handlers by reflection after pointing Settings at the sample
 * source through file URIs. The core manifest points to a missing file, so the application source
 * fails while the patch and rate sources load. Run records every modal window a handler opens, so
 * each test can assert which dialogs appeared and how many. Dispose restores APP_PATH, clears the
 * session and nulls Settings' private _config, so the next test starts with reloaded settings. The
 * RegistrationServer collection keeps these tests from running in parallel with other tests in
 * that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs;
using Xunit;

namespace SoftwareUpdate.Tests
{
    /// <summary>
    /// The control panel's own handlers after a check against the sample source stubs/source (group FULL). The panel
    /// is not shown, so it starts no check of its own; a timer reads and closes each modal window they open. Needs a
    /// display (xvfb-run).
    /// </summary>
    [Collection("RegistrationServer")]
    public class ControlPanelTests : IDisposable
    {
        /// <summary>
        /// Climbs four folders up from the test binaries to the sample source in the repository.
        /// </summary>
        private static readonly string Source = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/source"));
        private readonly Installer installer = Installer.Instance;
        /// <summary>
        /// APP_PATH is a session value for the whole process, so it is kept here and put back in
        /// Dispose.
        /// </summary>
        private readonly string appPath = Session.GetString("APP_PATH");
        private readonly string root = Path.Combine(Path.GetTempPath(), "ControlPanelTests" + Guid.NewGuid().ToString("N"));
        private readonly ControlPanelForm panel = new ControlPanelForm();
        private readonly List<Form> modals = new List<Form>();

        public ControlPanelTests()
        {
            Session.SetString("APP_PATH", Directory.CreateDirectory(Path.Combine(root, "app")).FullName);
            Settings.RootDataPath = Path.Combine(root, "data");
            // A file URI to a file that does not exist, so the core check fails; this gives the
            // red application light in the lights test.
            Settings.CoreManifestUri = new Uri(Path.Combine(root, "missing.xml")).ToString();
            Settings.PatchManifestUri = new Uri(Path.Combine(Source, "patch.xml")).ToString();
            Settings.RateManifestUri = new Uri(Path.Combine(Source, "rate.xml")).ToString();
            Settings.SoftwareGroupId = "FULL";
        }

        public void Dispose()
        {
            panel.Dispose();
            Session.SetString("APP_PATH", appPath);
            Session.Clear();
            // Nulling the cached configuration makes Settings load again, so values set here, such
            // as Maintenance and Keycode, do not leak into the next test.
            typeof(Settings).GetField("_config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Runs a handler of the panel while a timer keeps each modal window it opens and closes it.
        /// </summary>
        private void Run(string handler, params object[] arguments)
        {
            // A WinForms Timer ticks through the message loop, and a modal dialog runs its own
            // loop, so the tick fires while the handler is blocked in ShowDialog. Closing the form
            // ends that dialog and lets the handler go on.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList takes a snapshot because closing a form changes OpenForms. The
                    // Contains check skips a form already closed that is still listed during a
                    // later tick.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal && !modals.Contains(form)).ToList())
                    {
                        modals.Add(form);
                        form.Close();
                    }
                };
                timer.Start();
                // Invoke returns only after the handler has finished, so every dialog it opened
                // has been recorded and closed by then.
                typeof(ControlPanelForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, arguments);
            }
        }

        [Fact]
        public void Lights_OpenTheSourceStatus_WithEachSourcesState()
        {
            // The check fills MediaCore with each source's outcome, and SetSourceStatus then
            // colours the lights from it.
            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
            panel.SetSourceStatus();
            Run("ApplicationStatusPicture_Click", panel, EventArgs.Empty);

            // Single also asserts that the click opened exactly one modal window.
            UpdateSourceInformationDialog dialog = (UpdateSourceInformationDialog)modals.Single();
            Assert.Equal(System.Drawing.Color.Red, dialog.ApplicationColorPicture.BackColor);
            // The failed core source shows its exception's message as the status text.
            Assert.Equal(installer.MediaCore.Exception.Message, dialog.ApplicationStatusText.Text);
            Assert.Equal(System.Drawing.Color.LawnGreen, dialog.PatchColorPicture.BackColor);
            Assert.Equal("Source is available.", dialog.RateStatusText.Text);
        }

        /// <summary>
        /// On every check in maintenance the registration is looked up again: the registered address through the
        /// registration service (which refuses it), the keycode of a removable source in the source's groups.
        /// </summary>
        [Fact]
        public void MaintenanceCheck_RefusedAddressOrKeycode_AsksToRegisterAgain()
        {
            // The real core manifest lets the check succeed; a file URI makes the media removable,
            // which the next assertion confirms.
            Settings.CoreManifestUri = new Uri(Path.Combine(Source, "core.xml")).ToString();
            Settings.Maintenance = true;
            Settings.EmailAddress = "pat.lee@example.com";
            Settings.Keycode = "NOT-A-KEYCODE";
            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
            Assert.Equal(MediaType.REMOVABLE, installer.MediaCore.Media);
            // With removable media, the keycode is checked against the source's groups.
            // NOT-A-KEYCODE is in none of them, so the panel opens NewKeycodeForm as its only MDI
            // child.
            Run("OnBeforeMoveData");
            Assert.Equal(new[] { typeof(NewKeycodeForm) }, panel.MdiChildren.Select(page => page.GetType()));

            // Internet media sends the next lookup to the registration service instead of the
            // keycode groups.
            installer.MediaCore.Media = MediaType.INTERNET;
            // The port comes from Settings.RegistrationUrl, so the server listens where the client
            // posts. Disposing the listener ends the server's background thread.
            using (HttpListener server = RegistrationServer.Program.Start(new Uri(Settings.RegistrationUrl).Port))
            {
                Run("OnBeforeMoveData");
            }
            Assert.Single(panel.MdiChildren.OfType<AlreadyRegisteredForm>());
            // The two OnBeforeMoveData calls opened two modal windows between them.
            Assert.Equal(2, modals.Count);
        }

        [Fact]
        public void Closing_IsRefusedWhileAnOperationRuns()
        {
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // Disabling the panel marks an operation as running, so the closing handler cancels
            // the close and shows one message.
            panel.ControlPanelDisable();
            Run("ControlPanelForm_FormClosing", panel, closing);
            Assert.True(closing.Cancel);
            Assert.Single(modals);

            panel.ControlPanelEnable();
            // The same event args are reused with Cancel still true, so the false result shows the
            // handler clears Cancel once the panel is enabled.
            Run("ControlPanelForm_FormClosing", panel, closing);
            Assert.False(closing.Cancel);
        }
    }
}

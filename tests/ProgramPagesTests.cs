/*
 * Drives two MDI child pages of the program after a real update check has run against sample
 * manifests, with APP_PATH, the data root and the manifest URIs pointed at the sample source and a
 * per-instance temporary folder. The constructor runs the check before each test, so the pages
 * read an installer software list that is already filled. Dispose puts back APP_PATH, clears the
 * session, drops the cached Settings configuration and deletes the folder, so the next test class
 * starts from the original process-wide state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate;
using Xunit;

namespace SoftwareUpdate.Tests
{
    /// <summary>
    /// The program's MDI pages after a check against the sample source stubs/source (group FULL), under a plain
    /// MDI parent (ControlPanelForm would start its own check when shown). Needs a display (xvfb-run).
    /// </summary>
    public class ProgramPagesTests : IDisposable
    {
        private static readonly string Source = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/source"));
        private readonly Installer installer = Installer.Instance;
        private readonly string appPath = Session.GetString("APP_PATH");
        /// <summary>
        /// The GUID suffix gives each test instance its own folder, so the recursive delete in
        /// Dispose removes only what this instance created.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "ProgramPagesTests" + Guid.NewGuid().ToString("N"));
        private readonly Form parent = new Form { IsMdiContainer = true };
        private readonly string core = new Uri(Path.Combine(Source, "core.xml")).ToString();

        public ProgramPagesTests()
        {
            Session.SetString("APP_PATH", Directory.CreateDirectory(Path.Combine(root, "app")).FullName);
            Settings.RootDataPath = Path.Combine(root, "data");
            Settings.CoreManifestUri = core;
            Settings.PatchManifestUri = new Uri(Path.Combine(Source, "patch.xml")).ToString();
            Settings.RateManifestUri = new Uri(Path.Combine(Source, "rate.xml")).ToString();
            Settings.SoftwareGroupId = "FULL";
            // The check fills installer.SoftwareList, which the update page lists and which the
            // unchecking test reads back by id.
            installer.CheckForUpdates(Installer.SOFTWARE_ID, true);
        }

        public void Dispose()
        {
            parent.Dispose();
            Session.SetString("APP_PATH", appPath);
            Session.Clear();
            // Nulling the private static _config field makes Settings read its files again, so the
            // URIs and paths set in the constructor do not carry into later tests.
            typeof(Settings).GetField("_config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Directory.Delete(root, true);
        }

        [Fact]
        public void UpdatePage_ListsTheGroupsSoftware_AndUncheckingDeselects()
        {
            UpdateForm page = UpdateForm.GetForm(parent);
            page.ActivateDisabled();
            ListView list = (ListView)page.Controls.Find("SoftwareListView", true).Single();
            Assert.Equal(new[] { "Contoso Estate", "Contoso Life", "Contoso Software Update" },
                list.Items.Cast<ListViewItem>().Select(item => item.Text).OrderBy(name => name));

            // Clearing one item's checkbox reaches the installer's Selected flag for LIFE alone,
            // while ESTATE and PSU stay selected.
            list.Items.Cast<ListViewItem>().Single(item => item.Text == "Contoso Life").Checked = false;
            Assert.False(installer.SoftwareList["LIFE"].Selected);
            Assert.True(installer.SoftwareList["ESTATE"].Selected && installer.SoftwareList["PSU"].Selected);
        }

        [Fact]
        public void QuestionsPage_ReportsTheSystemInformation()
        {
            // The parent and page are shown and events pumped so the page fills its system
            // information box before the text is read.
            parent.Show();
            QuestionsForm page = QuestionsForm.GetForm(parent);
            page.Show();
            Application.DoEvents();
            string report = page.Controls.Find("SystemInfoTextBox", true).Single().Text;
            Assert.StartsWith("Summary", report);
            Assert.Contains("Maintenance=", report);
            Assert.Contains("CoreManifestUri=" + core + Environment.NewLine, report);
            Assert.DoesNotContain("Error getting info", report);
        }
    }
}

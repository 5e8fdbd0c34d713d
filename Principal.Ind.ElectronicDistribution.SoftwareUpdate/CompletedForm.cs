/*
 * Builds the final page of an update run, reporting which selected software installed or failed,
 * then starts a new check. GetForm closes any earlier copy, so the text is always computed fresh
 * on Load. GetResultText reads Installer.Instance and picks its report by Tag. A DownloadForm tag
 * gives a download-level report; any other tag gives a per-software report. Tag must therefore be
 * set before the form loads. Finish closes the download and install pages and this page, then asks
 * the ControlPanelForm parent to check for updates again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    /// <summary>
    /// Last page of an update: says what was installed or failed. Tag holds the page that opened
    /// it, the download page when the download failed or was cancelled.
    /// </summary>
    public partial class CompletedForm : Form
    {
        /// <summary>
        /// Closes any earlier completed page and returns a new one parented to mdiParentForm.
        /// </summary>
        public static CompletedForm GetForm(Form mdiParentForm)
        {
            // Closes every earlier completed page rather than reusing it, because its text is
            // fixed when it loads.
            foreach (Form child in mdiParentForm.MdiChildren)
            {
                if (child.Name == "CompletedForm")
                {
                    child.Close();
                }
            }
            return new CompletedForm { MdiParent = mdiParentForm };
        }

        public CompletedForm()
        {
            InitializeComponent();
        }

        private void CompletedForm_Load(object sender, EventArgs e)
        {
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            Dock = DockStyle.Fill;
            ResultTextBox.Text = GetResultText();
        }

        private string GetResultText()
        {
            Installer installer = Installer.Instance;
            List<Software> selected = new List<Software>();
            foreach (Software software in installer.SoftwareList.Values)
            {
                if (software.Selected)
                {
                    selected.Add(software);
                }
            }
            // Sorts ascending by display order, so orders 3, 1, 2 list as 1, 2, 3. List.Sort is
            // not stable, so items with equal orders may appear in any order.
            selected.Sort((first, second) => first.GetDisplayOrder().CompareTo(second.GetDisplayOrder()));
            string nl = Environment.NewLine;

            if (Tag is DownloadForm)
            {
                // Only a recorded, unsuccessful result counts as a failure; a null result or a
                // success falls through to the nothing-installed message.
                if (installer.InstallResult != null && !installer.InstallResult.Successful)
                {
                    string names = string.Empty;
                    foreach (Software software in selected)
                    {
                        names += "    " + software.Name + nl;
                    }
                    // Lists every selected name, because the failure belongs to the whole download
                    // rather than to one item.
                    return Resources.MSG_DOWNLOAD_FAILED + nl + names + nl + installer.InstallResult.Exception.Message;
                }
                return "No updates were installed.";
            }

            string installed = string.Empty;
            string failed = string.Empty;
            bool psuInstalled = false;
            foreach (Software software in selected)
            {
                // Example: A failed, B succeeded and was processed, C succeeded but was not
                // processed. A goes to the failed list, B to the installed list, and C appears in
                // neither.
                if (!software.InstallResult.Successful)
                {
                    failed += "    " + software.Name + ": " + software.InstallResult.Exception.Message + nl;
                }
                else if (software.InstallResult.Processed)
                {
                    installed += "    " + software.Name + nl;
                    // The |= keeps the flag true once any installed item carries this program's
                    // own id, whatever its position in the list.
                    psuInstalled |= software.Id == Installer.SOFTWARE_ID;
                }
            }

            string text = installed.Length > 0 ? "The following applications were installed:" + nl + installed : "No updates were installed." + nl;
            if (failed.Length > 0)
            {
                text += nl + Resources.MSG_INSTALLATION_FAILED + nl + failed;
            }
            if (psuInstalled)
            {
                text += nl + Resources.MSG_PSU_UPDATE + nl;
            }
            return text;
        }

        /// <summary>
        /// Closes the download and install pages, so that none of them starts again when it is
        /// activated, then checks for updates again.
        /// </summary>
        private void FinishButton_Click(object sender, EventArgs e)
        {
            // MdiParent must be a ControlPanelForm; otherwise this cast throws
            // InvalidCastException.
            ControlPanelForm controlPanel = (ControlPanelForm)MdiParent;
            foreach (Form child in controlPanel.MdiChildren)
            {
                if (child is DownloadForm || child is InstallForm)
                {
                    child.Close();
                }
            }
            Close();
            controlPanel.CheckForUpdatesFromUIThread();
        }
    }
}

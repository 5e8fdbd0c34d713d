/*
 * Runs the shared Installer on a BackgroundWorker while this page shows its progress, then hands
 * over to the completed page. GetForm gives a fresh page for each install. Shown disables the
 * control panel and starts the worker, and ProgressChanged moves the bar and log from status
 * events on the UI thread. RunWorkerCompleted re-enables the panel, reports an error or offers a
 * restart, and opens CompletedForm. Cancel only asks the worker to stop; the install code decides
 * when it does.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Logging;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    /// <summary>
    /// Installs the downloaded updates of the selected software in the background, then opens
    /// the completed page.
    /// </summary>
    public partial class InstallForm : Form
    {
        /// <summary>
        /// Closes any earlier install page and returns a new one parented to mdiParentForm.
        /// </summary>
        public static InstallForm GetForm(Form mdiParentForm)
        {
            foreach (Form child in mdiParentForm.MdiChildren)
            {
                if (child.Name == "InstallForm")
                {
                    child.Close();
                }
            }
            return new InstallForm { MdiParent = mdiParentForm };
        }

        public InstallForm()
        {
            InitializeComponent();
        }

        private void InstallForm_Load(object sender, EventArgs e)
        {
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Starts the install once, when the page is first shown; the panel stays disabled until
        /// it ends.
        /// </summary>
        private void InstallForm_Shown(object sender, EventArgs e)
        {
            ((ControlPanelForm)MdiParent).ControlPanelDisable();
            // RunWorkerAsync runs DoWork on a thread-pool thread and throws if the worker is
            // already busy. Shown is raised only the first time the form is displayed, which keeps
            // this to one run per page.
            InstallWorker.RunWorkerAsync();
        }

        private void CancelInstallButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to cancel the install process?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                InstallProgressTextBox.AppendText("Please wait, canceling install." + Environment.NewLine);
                // CancelAsync only sets CancellationPending, so the install stops only if the code
                // in DoWork checks it. Disabling the button keeps the request to one.
                InstallWorker.CancelAsync();
                CancelInstallButton.Enabled = false;
            }
        }

        private void InstallWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Logger.Information("Install Time Starting: " + DateTime.Now.ToShortTimeString());
            Installer installer = Installer.Instance;
            // Installer.Instance is shared, so each run overwrites the worker and args it holds.
            // They are set before Install so that the install has this run's worker to use.
            installer.BackgroundWorker = (BackgroundWorker)sender;
            installer.DoWorkEventArgs = e;
            installer.Install();
        }

        private void InstallWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressBar.Value throws outside Minimum..Maximum, which are 0 and 100 here, so the
            // percentage is clamped: 120 becomes 100 and -5 becomes 0.
            InstallProgressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            // A UserState of any other type is ignored, and an empty field leaves the label or the
            // log as it is.
            StatusChangeEvent status = e.UserState as StatusChangeEvent;
            if (status != null)
            {
                if (!string.IsNullOrEmpty(status.ApplicationStatus))
                {
                    ApplicationStatusLabel.Text = status.ApplicationStatus;
                }
                if (!string.IsNullOrEmpty(status.DetailStatus))
                {
                    InstallProgressTextBox.AppendText(status.DetailStatus + Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Offers the restart an installer asked for, then shows what was installed.
        /// </summary>
        private void InstallWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Logger.Information("Install Time Ending: " + DateTime.Now.ToShortTimeString());
            CancelInstallButton.Enabled = false;
            ((ControlPanelForm)MdiParent).ControlPanelEnable();

            // Error is set when DoWork threw, and the restart question is then skipped. A
            // cancelled run takes the same path as a finished one.
            if (e.Error != null)
            {
                string errorMessage = "Unexpected Error during install. Details: " + e.Error.ToString();
                Logger.Error(errorMessage);
                MessageBox.Show(errorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (Settings.RebootRestart)
            {
                if (MessageBox.Show("An installation asked for a computer restart before it can finish.  Do you want to restart your computer now?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SystemUtils.Shutdown();
                }
            }

            // Every outcome ends on the completed page, which receives this install page in its
            // Tag.
            CompletedForm completedForm = CompletedForm.GetForm(MdiParent);
            completedForm.Tag = this;
            completedForm.Show();
            completedForm.Activate();
        }
    }
}

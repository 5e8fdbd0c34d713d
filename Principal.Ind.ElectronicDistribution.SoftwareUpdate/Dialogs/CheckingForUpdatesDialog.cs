using System;
using System.ComponentModel;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareManager;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs
{
    /// <summary>
    /// Checks for updates in the background while it is shown. It ends with OK when the check is
    /// done, Abort with Error set when it failed, and Cancel when the user cancels. Shown modeless
    /// with RunAsync false it only asks the user to wait.
    /// </summary>
    public partial class CheckingForUpdatesDialog : Form
    {
        /// <summary>
        /// Whether the check reads the source manifests as well as the installed configuration.
        /// </summary>
        public bool DoSourceSearch { get; set; }

        /// <summary>
        /// The software to check; this program's own id checks all software.
        /// </summary>
        public string SoftwareId { get; set; }

        /// <summary>
        /// Whether showing the dialog starts the check. True unless set otherwise.
        /// </summary>
        public bool RunAsync { get; set; }

        /// <summary>
        /// What made the check fail, when the dialog ended with Abort.
        /// </summary>
        public Exception Error { get; set; }

        public CheckingForUpdatesDialog()
        {
            InitializeComponent();
            RunAsync = true;
        }

        private void CheckingForUpdatesDialog_Load(object sender, EventArgs e)
        {
            CancelCheckButton.Visible = RunAsync;
        }

        private void CheckingForUpdatesDialog_Shown(object sender, EventArgs e)
        {
            if (RunAsync)
            {
                CheckWorker.RunWorkerAsync();
            }
        }

        private void CheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Installer.Instance.CheckForUpdates(SoftwareId, DoSourceSearch);
        }

        /// <summary>
        /// A check that ends after the user cancelled changes nothing on the closed dialog.
        /// </summary>
        private void CheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            if (e.Error != null)
            {
                Error = e.Error;
                DialogResult = DialogResult.Abort;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void CancelCheckButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

/*
 * Runs the download step of an MDI wizard. When the form is shown or activated, a BackgroundWorker
 * hands itself to the shared Installer singleton and calls Download, then feeds progress reports
 * into the progress bar, labels and a rolling log box. The parent control panel is disabled while
 * the worker runs and enabled again on completion. Completion then picks the next child form: the
 * completed form on cancel or failure, the install form on success, or closing the parent when a
 * download-only run is declined.
 */
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Downnload;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Logging;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Closes any open MDI child named "DownloadForm" before making a fresh one under the given
        /// parent; the new form is not shown here, so the caller must call Show.
        /// </summary>
        public static DownloadForm GetForm(Form mdiParentForm)
        {
            // close forms
            foreach (var child in mdiParentForm.MdiChildren)
            {
                if (child.Name == "DownloadForm")
                {
                    child.Close();
                }
            }

            // create new child window
            var childForm = new DownloadForm
            {
                MdiParent = mdiParentForm,
            };
            return childForm;

        }

        public DownloadForm()
        {
            InitializeComponent();
        }

        private void DownloadForm_Load(object sender, EventArgs e)
        {
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            ControlBox = false;
            Dock = DockStyle.Fill;

        }

        /// <summary>
        /// Wired to the Cancel button. CancelAsync only sets CancellationPending on the worker; the
        /// download stops only when code running in DoWork, here the Installer that was given the
        /// worker, checks that flag.
        /// </summary>
        private void BackButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to cancel the download process?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DownloadProgressTextBox.Text += "Please wait, canceling download." + Environment.NewLine;
                DownloadWorker.CancelAsync();
                CancelButton.Enabled = false;
                CancelButton.Visible = false;
            }
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            // A PSU update cannot be installed while the parent runs, so the parent is closed
            // instead of opening the install form.
            if (Installer.Instance.IsPSUUpdate )
            {
				MessageBox.Show("[PSU needs to shutdown to install PSU udpate.  PSU will restart after install message.]", "[PSU Install]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				MdiParent.Close();
            }
            else
            {
				var installForm = InstallForm.GetForm(MdiParent);
				installForm.Tag = this;
				installForm.Show();
				installForm.Activate();
			}
        }

        private void DownloadForm_Shown(object sender, EventArgs e)
        {
            DownloadUpdatesFromUIThread();
        }

        /// <summary>
        /// Both Shown and Activated call this, so the IsBusy check keeps reactivation from calling
        /// RunWorkerAsync on a busy worker, which would throw InvalidOperationException.
        /// </summary>
        public void DownloadUpdatesFromUIThread()
        {
            if (!DownloadWorker.IsBusy)
            {
                DownloadProgressTextBox.Clear();
                ((ControlPanelForm)MdiParent).ControlPanelDisable();
                // The control panel disabled just above stays disabled until
                // DownloadWorker_RunWorkerCompleted enables it again.
                DownloadWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The installer gets the worker and these event args before
        /// Download so it can report through them. Any exception escaping Download reaches
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Logger.Information("Download Time Starting: " + DateTime.Now.ToShortTimeString());
            var installer = Installer.Instance;
            installer.BackgroundWorker = (BackgroundWorker)sender;
            installer.DoWorkEventArgs = e;
            installer.Download();
        }

        private void DownloadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // UserState is either download statistics or, otherwise, cast to
                // StatusChangeEvent. Another type or a null state throws, and the catch blocks
                // below log it instead of crashing the UI.
                if (e.UserState is DownloadProgressEventArgs)
                {
                    var downloadProgress = (DownloadProgressEventArgs)e.UserState;
                    // A report of 0 percent leaves the bar and labels as they were. The bar keeps
                    // its default 0 to 100 range, so a larger value throws and is logged.
                    if (e.ProgressPercentage > 0)
                    {
                        DownloadProgressBar.Value = e.ProgressPercentage;
                        // Produces text such as "<EstimatedTime> (12 MB of 40 MB)".
                        EstimatedDownloadTimeLabel.Text = downloadProgress.EstimatedTime + " (" + downloadProgress.TotalMegabytesDownloaded + " MB of " + downloadProgress.TotalMegabytesToDownload + " MB)";
                        DownloadSpeedLabel.Text = downloadProgress.KilobytesPerSecond + " KB/sec";
                    }
                }
                else
                {
                    var statusChangeEvent = (StatusChangeEvent)e.UserState;
                    if (!string.IsNullOrEmpty(statusChangeEvent.DetailStatus))
                    {
                        DownloadProgressTextBox.Text += statusChangeEvent.DetailStatus + Environment.NewLine;
                        // Moving the caret to the end and scrolling keeps the newest status line
                        // in view.
                        DownloadProgressTextBox.SelectionStart = DownloadProgressTextBox.Text.Length;
                        DownloadProgressTextBox.ScrollToCaret();
                    }
                }
            }
            catch (StackOverflowException ex)
            {
                Logger.Error(ex.Message);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                // Runs even after an exception. Past 30000 characters the first 2000 are dropped,
                // so 30050 becomes 28050; the cut can fall mid-line.
                if (DownloadProgressTextBox.Text.Length > 30000)
                {
                    DownloadProgressTextBox.Text = DownloadProgressTextBox.Text.Substring(2000);
                }
            }
        }

        private void DownloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The cancel button and control panel are reset before branching, so every outcome
            // gets them.
            Logger.Information("Download Time Ending: " + DateTime.Now.ToShortTimeString());
            CancelButton.Enabled = false;
            CancelButton.Visible = false;
            ((ControlPanelForm)MdiParent).ControlPanelEnable();

            // Cancelled is true only when e.Cancel was set on the DoWorkEventArgs passed to the
            // installer; it is checked first and skips the error checks.
            if (e.Cancelled)
            {
                var completedForm = CompletedForm.GetForm(MdiParent);
                completedForm.Tag = this;
                completedForm.Show();
                completedForm.Activate();
                return;
            }

            var installer = Installer.Instance;
            if (e.Error != null)
            {
                var errorMessage = string.Format("Unexpected Error during download. Details: {0}", e.Error.ToString());
                Logger.Error(errorMessage);
                MessageBox.Show(errorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                var completedForm = CompletedForm.GetForm(MdiParent);
                completedForm.Tag = this;
                completedForm.Show();
                completedForm.Activate();
            }
            else
            {
                // Download returned normally but reported failure through InstallResult, whose
                // Exception supplies the message.
                if (!installer.InstallResult.Successful)
                {
                    var errorMessage = string.Format("{0}{1}{2}", Properties.Resources.MSG_DOWNLOAD_ERROR, Environment.NewLine, installer.InstallResult.Exception.Message);
                    Logger.Error(errorMessage);
                    MessageBox.Show(errorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    var completedForm = CompletedForm.GetForm(MdiParent);
                    completedForm.Tag = this;
                    completedForm.Show();
                    completedForm.Activate();
                }
                else
                {
                    var continueInstall = true;
                    var downloadOnly = false;
                    // A normal run goes straight on to install; only a download-only run asks
                    // first.
                    if (installer.DownloadOnly)
                    {
                        downloadOnly = true;
                        continueInstall = (MessageBox.Show("Download has completed successfully.  Do you want to begin the install now?  Click YES to begin installation or NO to run installs later.", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes);
                    }

                    if (continueInstall)
                    {
                        // If any listed product is still running, each name goes on its own line
                        // and the method returns. This form stays open with the worker idle and no
                        // install form.
                        var processes = Installer.Instance.InstallValidateRunningProducts();
                        if (processes.Count > 0)
                        {
                            string names = String.Empty;
                            foreach (string pName in processes)
                            {
                                names = names + pName + Environment.NewLine;
                            }
                            MessageBox.Show("Please close the following application(s) and try again." + Environment.NewLine + names, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        var installForm = InstallForm.GetForm(MdiParent);
                        installForm.Tag = this;
                        installForm.Show();
                        installForm.Activate();
                    }
                    else
                    {
                        // Declining the install after a download-only run closes the whole parent
                        // window.
                        if (downloadOnly)
                        {
                            MdiParent.Close();
                        }
                    }
				}

            }

        }

    }
}

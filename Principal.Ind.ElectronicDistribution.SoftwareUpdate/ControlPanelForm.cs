/*
 * The form is the main window. A navigation panel on the left holds the buttons, and the rest of
 * the window hosts pages fetched with GetForm(this). When the form is first shown, it opens the
 * welcome page, handles a pending restart flag and then runs an update check. Each check runs a
 * modal CheckingForUpdatesDialog, colors the three source squares, and then uses
 * Installer.Instance state to choose one of three flows: a PSU update, a first install, or a
 * maintenance update that re-verifies registration. The buttons are disabled while a check runs,
 * and FormClosing uses that disabled state, together with ControlledClose, to refuse closes from
 * the title bar.
 */
using System;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Exceptions;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Logging;

using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using System.Drawing;
using Microsoft.Win32;
using Resources = Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    public partial class ControlPanelForm : Form
    {

        /// <summary>
        /// Holds the latest check dialog so it can be disposed when a newer check replaces it, or
        /// by the form's Dispose override.
        /// </summary>
        private CheckingForUpdatesDialog waitingForm;
        /// <summary>
        /// Lets FormClosing accept a close even while CloseButton is disabled; FormClosing resets
        /// it on every attempt, so each setting covers a single close.
        /// </summary>
        public Boolean ControlledClose = false;


        public ControlPanelForm()
        {
            InitializeComponent();
        }

        private void ControlPanel_Load(object sender, EventArgs e)
        {
            // Because IsMdiContainer is set, an MdiClient is placed in Controls; zeroing its
            // margin and padding lets hosted pages sit flush beside the navigation panel.
            foreach (Control i in Controls)
            {
                // find a MDI window and set it's margin to 0, if we have one.
                if (i.GetType() == typeof(MdiClient))
                {
                    ((MdiClient)i).Margin = new Padding(0);
                    ((MdiClient)i).Padding = new Padding(0);
                }

            }


        }

        #region Navigation Panel

        # region Button Clicks

        private void CheckForUpdatesButton_Click(object sender, EventArgs e)
        {
            // The same method runs at startup from ControlPanel_Shown, so the button and the
            // automatic check take one path.
            CheckForUpdatesFromUIThread();
        }

        public void CheckForUpdatesFromUIThread()
        {
            // Disabling CloseButton here also makes FormClosing cancel title-bar closes until
            // ControlPanelEnable runs at the end.
            ControlPanelDisable();

			WelcomeForm f = WelcomeForm.GetForm(this);
			f.ActivateDisabled();

			CheckingForUpdatesDialog checkingDialog = new CheckingForUpdatesDialog();
            // The dialog is configured before ShowDialog; the DialogResult it returns picks the
            // branch below.
            checkingDialog.DoSourceSearch = true;
            checkingDialog.SoftwareId = Installer.SOFTWARE_ID;

            // The previous check's dialog is released when a new check replaces it.
            if (waitingForm != null)
            {
                waitingForm.Dispose();
            }
            waitingForm = checkingDialog; // global variable so we can clean up on dispose.
            // ShowDialog blocks here. Cancel means the user stopped the check, Abort means
            // checkingDialog.Error holds the failure, and any other result counts as a finished
            // check.
            DialogResult result = checkingDialog.ShowDialog(this);

            if (result == DialogResult.Cancel)
            {
                // User Canceled
                WelcomeForm.GetForm(this).WelcomeLabel.Text = Resources.MSG_WELCOME+ Environment.NewLine + Environment.NewLine + "Operation Cancelled.";
            }
            else if (result == DialogResult.Abort)
            {
                // ERROR!!!
                WelcomeForm.GetForm(this).WelcomeLabel.Text = "Unexpected Error. Details: " + checkingDialog.Error.ToString();
            }
            else
            {
                // Check For Update return
                SetSourceStatus();
                // SetSourceStatus runs first, so the squares already show the new results when
                // routing opens the next page.
                OnBeforeMoveData();

            }

            ControlPanelEnable();
        }

        /// <summary>
        /// Touches the same four buttons as ControlPanelEnable; keep the two lists matched or a
        /// button can stay disabled after a check.
        /// </summary>
        public void ControlPanelDisable()
        {
            CheckForUpdatesButton.Enabled = false;
            SettingsButton.Enabled = false;
            QuestionsButton.Enabled = false;
            this.CloseButton.Enabled = false;
        }

        public void ControlPanelEnable()
        {
            CheckForUpdatesButton.Enabled = true;
            SettingsButton.Enabled = true;
            QuestionsButton.Enabled = true;
            this.CloseButton.Enabled = true;
        }

        /// <summary>
        /// IsPSUUpdate is tested before IsMaintenance, so a PSU update goes to OnPSUUpdate whatever
        /// the maintenance state is.
        /// </summary>
        private void OnBeforeMoveData()
        {
            Installer inst = Installer.Instance;

            // we need to check if this is a PSU update first, and if so, skip to update.
            if (inst.IsPSUUpdate)
            {
                OnPSUUpdate();
            }
            else if (!inst.IsMaintenance)
            {
                OnFirstUpdate();
            }
            else if (inst.IsMaintenance)
            {
                OnUpdate();
            }
            else
            {
                MessageBox.Show("Total Defeat!  Why is this showing up!");
            }
        }

        /// <summary>
        /// Opens the update page directly, with none of the source or registration checks that
        /// OnUpdate performs.
        /// </summary>
        private void OnPSUUpdate()
        {
            // Disable Interface, and do work without it.
            UpdateForm f = UpdateForm.GetForm(this);
            f.ActivateDisabled();

        }

        /// <summary>
        /// The checks run in order and the first match wins. For example, a PMI upgrade reports
        /// MSG_PMI_EXISTS even when the source is reachable, and an unreachable removable source
        /// reports MSG_NO_SOURCE_CD. Next becomes true only when nothing matches. Each message also
        /// goes to the label, so it stays visible after the box is dismissed.
        /// </summary>
        private void OnFirstUpdate()
        {
            // Check Status of Update Source, Warn user accordingly
            // Otherwise skip registration and updating and activate welcome page for app install.
            Boolean Next = false;
            String mess = String.Empty;
            WelcomeForm f = WelcomeForm.GetForm(this);
            SourceManifestResult source = Installer.Instance.MediaCore;

            if (Installer.Instance.IsPMIUpgrade)
            {
                Next = false;
                mess = Resources.MSG_PMI_EXISTS;
                MessageBox.Show(Resources.MSG_PMI_EXISTS, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (source.IsMediaRemovable() && !source.IsAvailable())
            {
                Next = false;
                mess = Resources.MSG_NO_SOURCE_CD;
                MessageBox.Show(Resources.MSG_NO_SOURCE_CD, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (source.IsMediaLan() && !source.IsAvailable())
            {
                Next = false;
                mess = Resources.MSG_NO_SOURCE_LAN;
                MessageBox.Show(Resources.MSG_NO_SOURCE_LAN, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (source.IsMediaInternet() && !source.IsAvailable())
            {
                Next = false;
                mess = Resources.MSG_NO_INTERNET_CONNECTION;
                MessageBox.Show(Resources.MSG_NO_INTERNET_CONNECTION, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                mess = Resources.MSG_WELCOME + Environment.NewLine + Environment.NewLine + Resources.MSG_NO_APPLICATIONS_INSTALLED;
                Next = true;
            }

            // NextButton is enabled only in the fall-through case, so a user cannot move past a
            // blocking message.
            f.NextButton.Enabled = Next;
            f.WelcomeLabel.Text = mess;
            f.Activate();
        }

        /// <summary>
        /// Needs at least one reachable source; otherwise the welcome page shows the no-connection
        /// message. A removable core source checks the stored keycode locally; any other source
        /// re-checks the registration by email.
        /// </summary>
        private void OnUpdate()
        {
            Installer inst = Installer.Instance;
            SourceManifestResult core = inst.MediaCore;
            SourceManifestResult patch = inst.MediaPatch;
            SourceManifestResult rate = inst.MediaRate;

            if (inst.MediaAnyAvailable)
            {
                // we need to check demo info

                if (Settings.RestrictedCore)
                {
                    // This warning is informational only; the flow continues below.
                    MessageBox.Show(Resources.MSG_DEMO_INFORMATION, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // CD doesn't validate the keycode against the web site so we must do it manually.
                if (core.IsMediaRemovable())
                {

                    try
                    {
                        // The returned group is discarded. The call matters only for whether it
                        // throws KeycodeInvalidException, which sends the user to NewKeycodeForm
                        // instead of the update page.
                        Installer.Instance.GetSoftwareGroupFromKeycode(Settings.Keycode);
                        UpdateForm f = UpdateForm.GetForm(this);
                        f.ActivateDisabled();

                    }
                    catch (KeycodeInvalidException)
                    {
                        MessageBox.Show(Resources.MSG_KEYCODE_NO_LONGER_VALID, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        NewKeycodeForm f2 = NewKeycodeForm.GetForm(this);
                        f2.Show();
                        f2.Activate();
                    }
                }
                else
                {

                    // Without a stored email address there is nothing to look up, so the method
                    // returns early with the registration page open.
                    if(String.IsNullOrEmpty(Settings.EmailAddress))
                    {
                        // doing a new registration (but our database is old, so we need to check again)
                        // because they could be working with a secondary computer with a s.core cd.
                        AlreadyRegisteredForm f = AlreadyRegisteredForm.GetForm(this);
                        f.Show();
                        f.Activate();
                        return;
                    }

                    // GET THE EMAIL EVERY TIME
                    CheckingForUpdatesDialog f1 = new CheckingForUpdatesDialog();
                    f1.RunAsync = false;

                    try
                    {
                        // The dialog is shown modelessly, and Refresh forces it to paint before
                        // RegistrationService.Get blocks the UI thread.
                        f1.Show();
                        f1.Refresh();

                        RegistrationResult registrationResult = RegistrationService.Get(Settings.EmailAddress);

                        f1.Close();

                        if (registrationResult.Success)
                        {

                            // On success, Message carries the keycode. Settings are updated and
                            // saved only when a group comes back; a null group leaves the stored
                            // settings as they were, and the date check still runs.
                            SoftwareGroup newSoftwareGroup = inst.GetSoftwareGroupFromKeycode(registrationResult.Message);

                            if (newSoftwareGroup != null)
                            {
                                Settings.RestrictedCore = newSoftwareGroup.RestrictedCore;
                                Settings.SoftwareGroupId = newSoftwareGroup.Id;
                                Settings.Keycode = registrationResult.Message;
                                Settings.DisabilityId = registrationResult.DisabilityId;

                                Settings.Save();
                            }

                            // DateTime.Parse uses the current culture. A date it cannot parse
                            // throws, and the catch below reports it as the server being
                            // unavailable.
                            DateTime verifiedDate = DateTime.Parse(registrationResult.LastVerifiedDate);

                            // Because the test uses <=, a verification exactly one year old
                            // already counts as expired. Verified thirteen months ago, the date
                            // plus one year is a month in the past, so the confirmation form
                            // opens; verified eleven months ago, the update page opens.
                            if(verifiedDate.AddYears(1) <= DateTime.Now)
                            {
                                EmailConfirmationForm f2 = EmailConfirmationForm.GetForm(this);
                                f2.Show();
                                f2.Activate();
                            }
                            else
                            {
                                UpdateForm f2 = UpdateForm.GetForm(this);
                                f2.ActivateDisabled();
                            }
                        }
                        else
                        {
                            // The server's reason is appended in parentheses after the standard
                            // message.
                            MessageBox.Show(Resources.MSG_EMAIL_NO_LONGER_REGISTERED + "  (" + registrationResult.Message + ")", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            AlreadyRegisteredForm f2 = AlreadyRegisteredForm.GetForm(this);
                            f2.Show();
                            f2.Activate();
                        }
                    }
                    catch(Exception ex)
                    {
                            f1.Close();

                            // Every exception in the try, whether from the lookup, the date parse
                            // or the settings save, is reported with the same server-unavailable
                            // text, with ex.Message as the detail.
                            ExceptionDialog errorDialog = new ExceptionDialog();

                            errorDialog.GeneralErrorLabel.Text = "The registration server is not available at this time.";
                            errorDialog.DetailErrorTextBox.Text = ex.Message;
                            errorDialog.ShowDialog();
                    }
                }


            }
            else
            {
                WelcomeForm f = WelcomeForm.GetForm(this);
                f.WelcomeLabel.Text = Resources.MSG_NO_INTERNET_CONNECTION;
                f.Activate();
            }


        }

        public void SetSourceStatus()
        {
            Installer inst = Installer.Instance;

            // Each square turns green when its source recorded no exception and red otherwise. The
            // designer starts them gray, and they stay gray until a check finishes without Cancel
            // or Abort.
            if (inst.MediaCore.Exception == null)
            {
                this.ApplicationColorPicture.BackColor = Color.LawnGreen;
            }
            else
            {
                this.ApplicationColorPicture.BackColor = Color.Red;
            }

            if (inst.MediaPatch.Exception == null)
            {
                this.PatchColorPicture.BackColor = Color.LawnGreen;
            }
            else
            {
                this.PatchColorPicture.BackColor = Color.Red;
            }

            if (inst.MediaRate.Exception == null)
            {
                this.RateColorPicture.BackColor = Color.LawnGreen;
            }
            else
            {
                this.RateColorPicture.BackColor = Color.Red;
            }
        }

        private void SettingsButton_Click(object sender, EventArgs e)
        {
            // Settings and Questions use the same pattern: fetch the shared page, show it and
            // bring it to the front.
            SettingsForm f = SettingsForm.GetForm(this);
            f.Show();
            f.Activate();
        }

        private void ControlPanel_Shown(object sender, EventArgs e)
        {

            // Shown fires after Load, once the window is first displayed, so the welcome page is
            // in place before the restart notice and the automatic check.
            WelcomeForm f = WelcomeForm.GetForm(this);
            f.Show();

            // The flag is cleared after the notice so it appears only once, and RebootRestarted
            // records that this run follows a restart.
            if (Settings.RebootRestart == true)
            {
                MessageBox.Show("Contoso Software Update has started automatically after a software installation required a computer restart before it could continue.  Please select the applications again that you wish to install.\n\nFor assistance, please contact the Contoso Help Desk at 800.555.0100.", "Restart Detected", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // reset the flag now
                Settings.RebootRestart = false;
                Settings.RebootRestarted = true;
                try
                {
                    // Removing this value under the machine Run key stops the program from being
                    // launched again at the next sign-in. A failure is only logged, and the update
                    // check still runs.
                    RegistryUtils.DeleteLocalMachineValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", "PSURestart");
                }
                catch (Exception ex)
                {
                    Logger.Information("Failed to delete Restart key.  " + ex.Message);
                }
            }

            CheckForUpdatesFromUIThread();
        }

        private void QuestionsButton_Click(object sender, EventArgs e)
        {
            QuestionsForm f = QuestionsForm.GetForm(this);
            f.Show();
            f.Activate();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // The flag is set before Close so FormClosing accepts this close.
            ControlledClose = true;
            this.Close();
        }

        /// <summary>
        /// The square colors are copied rather than recomputed, so the dialog matches the panel,
        /// including gray before any finished check. The status text, however, comes from the
        /// current Installer state.
        /// </summary>
        private void ShowUpdateSourceDialog()
        {
            UpdateSourceInformationDialog f = new UpdateSourceInformationDialog();

            f.ApplicationColorPicture.BackColor = ApplicationColorPicture.BackColor;

            Installer inst = Installer.Instance;

            if (inst.MediaCore.Exception == null)
            {
                f.ApplicationStatusText.Text = "Source is available.";
            }
            else
            {
                f.ApplicationStatusText.Text = inst.MediaCore.Exception.Message;
            }

            f.PatchColorPicture.BackColor = PatchColorPicture.BackColor;
            if (inst.MediaPatch.Exception == null)
            {
                f.PatchStatusText.Text = "Source is available.";
            }
            else
            {
                f.PatchStatusText.Text = inst.MediaPatch.Exception.Message;
            }

            f.RateColorPicture.BackColor = RateColorPicture.BackColor;
            if (inst.MediaRate.Exception == null)
            {
                f.RateStatusText.Text = "Source is available.";
            }
            else
            {
                f.RateStatusText.Text = inst.MediaRate.Exception.Message;
            }

            // A form shown with ShowDialog is not disposed when it closes, hence the explicit
            // Dispose afterwards.
            f.ShowDialog(this);
            f.Dispose();
            f = null;
        }
        # endregion

        #endregion

        private void ApplicationStatusPicture_Click(object sender, EventArgs e)
        {
            // The designer wires this handler to the panel, the three status icons and the three
            // color squares, so a click on any of them opens the same dialog.
            ShowUpdateSourceDialog();
        }

        private void ControlPanelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // For example, while a check runs, CloseButton is disabled and ControlledClose is
            // false, so a title-bar close is cancelled with this message. Once the buttons are
            // re-enabled, the close goes through.
            if (this.CloseButton.Enabled == false && !ControlledClose)
            {
                MessageBox.Show("Contoso Software Update cannot close at this time.  Please wait until operation is finished.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Question);
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }

            // Resetting here means a flag set by CloseButton or by other code never carries over
            // to a later close attempt.
            ControlledClose = false;
        }
    }
}

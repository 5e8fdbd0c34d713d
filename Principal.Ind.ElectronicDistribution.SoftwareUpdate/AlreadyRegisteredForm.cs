/*
 * Looks up the keycode registered to an e-mail address and uses it to move this computer to that
 * address's software group. The page is a borderless MDI child that fills its parent. GetForm
 * reuses an open copy if one exists. Next is enabled only while the address box has text.
 * NextButton_Click calls the registration service. On success it resolves the keycode to a group,
 * saves the settings and moves on to the update page; otherwise it reports the error and leaves
 * the settings as they were.
 */
using System;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Exceptions;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    /// <summary>
    /// Registration by e-mail: the registration service gives the keycode registered to the
    /// address, and the keycode picks the software group.
    /// </summary>
    public partial class AlreadyRegisteredForm : Form
    {
        public static AlreadyRegisteredForm GetForm(Form mdiParentForm)
        {
            // Looks for an open child of the parent whose Name matches, so repeated navigation
            // brings back the existing page instead of stacking new ones.
            foreach (Form child in mdiParentForm.MdiChildren)
            {
                if (child.Name == "AlreadyRegisteredForm")
                {
                    return (AlreadyRegisteredForm)child;
                }
            }
            return new AlreadyRegisteredForm { MdiParent = mdiParentForm };
        }

        public AlreadyRegisteredForm()
        {
            InitializeComponent();
        }

        private void AlreadyRegisteredForm_Load(object sender, EventArgs e)
        {
            // Strips the frame and docks to fill, so the form shows as a pane inside the MDI
            // parent rather than as a separate window.
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            Dock = DockStyle.Fill;
            EmailTextBox.Text = Settings.EmailAddress;
        }

        private void EmailTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any character enables Next, whitespace included; checking the address format is left
            // to the registration call.
            NextButton.Enabled = EmailTextBox.Text.Length > 0;
        }

        /// <summary>
        /// As SettingsForm changes to an address that is not yet this computer's: the settings
        /// change only when the address is registered and its keycode names a group.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                RegistrationResult result = RegistrationService.Get(EmailTextBox.Text);
                // Restores the cursor before any dialog opens; the finally block covers the paths
                // where an exception skips this line.
                Cursor.Current = Cursors.Default;
                if (result.Success)
                {
                    // On success Message carries the keycode. If the lookup throws, as with
                    // KeycodeInvalidException, nothing below has run, so the saved settings stay
                    // unchanged.
                    SoftwareGroup group = Installer.Instance.GetSoftwareGroupFromKeycode(result.Message);
                    Settings.RestrictedCore = group.RestrictedCore;
                    Settings.SoftwareGroupId = group.Id;
                    Settings.Keycode = result.Message;
                    Settings.DisabilityId = result.DisabilityId;
                    Settings.EmailAddress = EmailTextBox.Text;
                    // Saves only after every field is assigned, so the stored group, keycode and
                    // address always match each other.
                    Settings.Save();
                    UpdateForm.GetForm(MdiParent).ActivateChecked();
                }
                else
                {
                    ExceptionDialog error = new ExceptionDialog();
                    error.GeneralErrorLabel.Text = Resources.MSG_EMAIL_NOT_REGISTERED;
                    // On failure Message holds the service's reason instead of a keycode.
                    error.DetailErrorTextBox.Text = result.Message;
                    error.ShowDialog();
                    EmailTextBox.Focus();
                }
            }
            catch (ArgumentException)
            {
                // An ArgumentException is reported as a badly formed address, and focus goes back
                // to the box for correction.
                MessageBox.Show(Resources.MSG_EMAIL_FORMAT_ERROR, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                EmailTextBox.Focus();
            }
            catch (KeycodeInvalidException)
            {
                MessageBox.Show(Resources.MSG_KEYCODE_NOT_FOUND, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ExceptionDialog error = new ExceptionDialog();
                error.GeneralErrorLabel.Text = Resources.MSG_REGISTRATION_GET_ERROR;
                error.DetailErrorTextBox.Text = ex.Message;
                error.ShowDialog();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}

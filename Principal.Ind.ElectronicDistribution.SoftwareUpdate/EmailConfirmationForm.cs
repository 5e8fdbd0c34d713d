/*
 * Asks the user to confirm or correct the registered e-mail address and, once the registration
 * service accepts it, saves it and moves on to the update page. GetForm reuses an open page inside
 * the MDI parent. Load fills the box from Settings, and the text box keeps Next enabled only while
 * it holds text. NextButton_Click sends the old and new address to RegistrationService.Update.
 */
using System;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    /// <summary>
    /// Shown when the registration was last verified a year ago or more: the user confirms the
    /// registered address or corrects it.
    /// </summary>
    public partial class EmailConfirmationForm : Form
    {
        /// <summary>
        /// The page is found by its Name, so the parent holds at most one copy. Unlike
        /// InstallForm.GetForm, an existing page is returned as it is, so any text the user already
        /// typed is kept.
        /// </summary>
        public static EmailConfirmationForm GetForm(Form mdiParentForm)
        {
            foreach (Form child in mdiParentForm.MdiChildren)
            {
                if (child.Name == "EmailConfirmationForm")
                {
                    return (EmailConfirmationForm)child;
                }
            }
            return new EmailConfirmationForm { MdiParent = mdiParentForm };
        }

        public EmailConfirmationForm()
        {
            InitializeComponent();
        }

        private void EmailConfirmationForm_Load(object sender, EventArgs e)
        {
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            Dock = DockStyle.Fill;
            // A non-empty stored address raises TextChanged and so enables Next, which the
            // designer leaves disabled. An empty one keeps it disabled.
            EmailTextBox.Text = Settings.EmailAddress;
        }

        private void EmailTextBox_TextChanged(object sender, EventArgs e)
        {
            NextButton.Enabled = EmailTextBox.Text.Length > 0;
        }

        /// <summary>
        /// The service renews the registration under the confirmed, possibly edited, address.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The stored address goes first and the box text second, so an unchanged address
                // is sent twice. Settings is written only after success, so any failure or
                // exception leaves the stored address as it was.
                RegistrationResult result = RegistrationService.Update(Settings.EmailAddress, EmailTextBox.Text);
                Cursor.Current = Cursors.Default;
                if (result.Success)
                {
                    Settings.EmailAddress = EmailTextBox.Text;
                    Settings.Save();
                    UpdateForm.GetForm(MdiParent).ActivateDisabled();
                }
                else
                {
                    ExceptionDialog error = new ExceptionDialog();
                    error.GeneralErrorLabel.Text = Resources.MSG_EMAIL_ALREADY_REGISTERED;
                    error.DetailErrorTextBox.Text = result.Message;
                    error.ShowDialog();
                    EmailTextBox.Focus();
                }
            }
            catch (ArgumentException)
            {
                // An ArgumentException from the update is reported as a format problem and focus
                // returns to the box. It must be caught before the general Exception handler,
                // which shows the exception's message in the error dialog.
                MessageBox.Show(Resources.MSG_EMAIL_FORMAT_ERROR, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                EmailTextBox.Focus();
            }
            catch (Exception ex)
            {
                ExceptionDialog error = new ExceptionDialog();
                error.GeneralErrorLabel.Text = Resources.MSG_REGISTRATION_UPDATE_ERROR;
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

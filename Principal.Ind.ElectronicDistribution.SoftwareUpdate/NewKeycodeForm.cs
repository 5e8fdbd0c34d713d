/*
 * Shows a page inside the control panel where the user types a keycode. GetForm hands back the one
 * open page or makes a new one. Next is enabled by typing, and its click resolves the keycode to a
 * group, saves that group with the keycode, and then moves on to the update page.
 */
using System;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Exceptions;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    /// <summary>
    /// Registration by keycode, for a removable (CD) source: the keycode picks the software group
    /// of the core source.
    /// </summary>
    public partial class NewKeycodeForm : Form
    {
        /// <summary>
        /// Reuse goes by the Name string. A new page gets its parent but is not shown here.
        /// </summary>
        public static NewKeycodeForm GetForm(Form mdiParentForm)
        {
            foreach (Form child in mdiParentForm.MdiChildren)
            {
                if (child.Name == "NewKeycodeForm")
                {
                    return (NewKeycodeForm)child;
                }
            }
            return new NewKeycodeForm { MdiParent = mdiParentForm };
        }

        public NewKeycodeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With no border or control box and docked to fill, the page covers the parent's client
        /// area.
        /// </summary>
        private void NewKeycodeForm_Load(object sender, EventArgs e)
        {
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            Dock = DockStyle.Fill;
        }

        private void KeycodeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text, even spaces, enables Next.
            NextButton.Enabled = KeycodeTextBox.Text.Length > 0;
        }

        /// <summary>
        /// Stores the group of a valid keycode, then checks again for what that group may install.
        /// An invalid keycode leaves the settings unchanged.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e)
        {
            try
            {
                SoftwareGroup group = Installer.Instance.GetSoftwareGroupFromKeycode(KeycodeTextBox.Text);
                Settings.RestrictedCore = group.RestrictedCore;
                Settings.SoftwareGroupId = group.Id;
                Settings.Keycode = KeycodeTextBox.Text;
                Settings.Save();
                // The new check starts only after Save returns. An exception from it falls into
                // the general handler below, so it is reported as a failed save.
                UpdateForm.GetForm(MdiParent).ActivateChecked();
            }
            catch (KeycodeInvalidException)
            {
                MessageBox.Show(Resources.MSG_KEYCODE_INVALID, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Focus returns to the box so the keycode can be corrected.
                KeycodeTextBox.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save settings. " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

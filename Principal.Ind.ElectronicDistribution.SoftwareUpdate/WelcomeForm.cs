using System;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    /// <summary>
    /// First page of the control panel. The control panel writes the result of each check into
    /// WelcomeLabel and enables NextButton when registration may start.
    /// </summary>
    public partial class WelcomeForm : Form
    {
        /// <summary>
        /// Returns the open welcome page of mdiParentForm, or a new one parented to it. The page
        /// is not shown here.
        /// </summary>
        public static WelcomeForm GetForm(Form mdiParentForm)
        {
            foreach (Form child in mdiParentForm.MdiChildren)
            {
                if (child.Name == "WelcomeForm")
                {
                    return (WelcomeForm)child;
                }
            }
            return new WelcomeForm { MdiParent = mdiParentForm };
        }

        public WelcomeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the page with its welcome text and Next disabled, as it stands while a check runs.
        /// </summary>
        public void ActivateDisabled()
        {
            NextButton.Enabled = false;
            WelcomeLabel.Text = Resources.MSG_WELCOME;
            Show();
            Activate();
        }

        private void WelcomeForm_Load(object sender, EventArgs e)
        {
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// A removable (CD) source registers by keycode; any other source by registered e-mail.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e)
        {
            Form next;
            if (Installer.Instance.MediaCore.IsMediaRemovable())
            {
                next = NewKeycodeForm.GetForm(MdiParent);
            }
            else
            {
                next = AlreadyRegisteredForm.GetForm(MdiParent);
            }
            next.Show();
            next.Activate();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    /// <summary>
    /// Lists the software the user's group may install that is not installed or has an update,
    /// and lets the user pick what to download.
    /// </summary>
    public partial class UpdateForm : Form
    {
        /// <summary>
        /// Raised when a software's box is checked or cleared; the installer marks it selected.
        /// </summary>
        public event SelectionChangeEventHandler SelectionChange;

        /// <summary>
        /// Set while the list is filled, so that adding items raises no selection change.
        /// </summary>
        private bool filling;

        public static UpdateForm GetForm(Form mdiParentForm)
        {
            foreach (Form child in mdiParentForm.MdiChildren)
            {
                if (child.Name == "UpdateForm")
                {
                    return (UpdateForm)child;
                }
            }
            return new UpdateForm { MdiParent = mdiParentForm };
        }

        public UpdateForm()
        {
            InitializeComponent();
            SelectionChange += Installer.Instance.OnSelectionChange;
        }

        private void UpdateForm_Load(object sender, EventArgs e)
        {
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Checks for updates again, since a new keycode or group decides what is approved, then
        /// shows the page. A failed check is reported and the current page stays.
        /// </summary>
        public void ActivateChecked()
        {
            CheckingForUpdatesDialog dialog = new CheckingForUpdatesDialog();
            dialog.DoSourceSearch = true;
            dialog.SoftwareId = Installer.SOFTWARE_ID;
            DialogResult result = dialog.ShowDialog(MdiParent);
            ((ControlPanelForm)MdiParent).SetSourceStatus();
            if (result == DialogResult.OK)
            {
                ActivateDisabled();
            }
            else if (result == DialogResult.Abort)
            {
                ExceptionDialog error = new ExceptionDialog();
                error.GeneralErrorLabel.Text = "Could not check for updates.";
                error.DetailErrorTextBox.Text = dialog.Error.Message;
                error.ShowDialog();
            }
        }

        /// <summary>
        /// Fills the list from the last check, every listed item checked unless it is disabled,
        /// then shows the page. For an update of this program only this program is listed.
        /// </summary>
        public void ActivateDisabled()
        {
            Installer installer = Installer.Instance;
            List<Software> list = new List<Software>();
            foreach (Software software in installer.SoftwareList.Values)
            {
                if (software.Approved && software.Visible && (software.Update || !software.IsInstalled())
                    && (!installer.IsPSUUpdate || software.Id == Installer.SOFTWARE_ID))
                {
                    list.Add(software);
                }
            }
            list.Sort((first, second) => first.GetDisplayOrder().CompareTo(second.GetDisplayOrder()));

            filling = true;
            SoftwareListView.Items.Clear();
            string names = string.Empty;
            foreach (Software software in list)
            {
                string action = software.Disabled ? software.DisabledReason : (software.IsInstalled() ? "Update" : "Install");
                ListViewItem item = new ListViewItem(new string[] { software.Name, action,
                    (software.GetTotalDownloadByteSize() / 1048576.0).ToString("0.0") + " MB" });
                item.Tag = software;
                item.Checked = !software.Disabled;
                SoftwareListView.Items.Add(item);
                names += (names.Length > 0 ? ", " : string.Empty) + software.Name;
            }
            filling = false;
            foreach (ListViewItem item in SoftwareListView.Items)
            {
                OnSelectionChange(item);
            }

            if (list.Count == 0)
            {
                UpdatesLabel.Text = Resources.MSG_UP_TO_DATE;
            }
            else if (installer.IsPSUUpdate)
            {
                UpdatesLabel.Text = Resources.MSG_PSU_INTRODUCTION.Replace("{0}", names);
            }
            else
            {
                UpdatesLabel.Text = Resources.MSG_AVAILABLE_UPDATES.Replace("{0}", NextButton.Text);
            }
            DownloadOnlyCheckBox.Checked = installer.DownloadOnly;
            Show();
            Activate();
        }

        private void OnSelectionChange(ListViewItem item)
        {
            if (SelectionChange != null)
            {
                SelectionChange(this, new SelectionChangeEventArgs(((Software)item.Tag).Id, item.Checked));
            }
            NextButton.Enabled = SoftwareListView.CheckedItems.Count > 0;
        }

        /// <summary>
        /// A disabled software cannot be checked.
        /// </summary>
        private void SoftwareListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!filling && ((Software)SoftwareListView.Items[e.Index].Tag).Disabled)
            {
                e.NewValue = CheckState.Unchecked;
            }
        }

        private void SoftwareListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!filling)
            {
                OnSelectionChange(e.Item);
            }
        }

        private void DownloadOnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Installer.Instance.DownloadOnly = DownloadOnlyCheckBox.Checked;
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            DownloadForm downloadForm = DownloadForm.GetForm(MdiParent);
            downloadForm.Show();
            downloadForm.Activate();
        }
    }
}

/*
 * Provides the settings page that runs as a child of an MDI parent: it copies stored values from
 * Settings into the controls, lets the user edit update source URIs, proxy connection, keycode and
 * registered e-mail, and writes edits back through Settings.Save. Each save handler writes its
 * values, saves, then calls LoadSettings so the controls and the visible tabs reflect what was
 * stored. Every activation rebuilds the tab list and reloads, so which tabs appear depends on the
 * source type and media state at that moment. All proxy radio and proxy text changes go through
 * EnableProxyOptions to keep the buttons and fields consistent. Source and connection checks share
 * CheckForManifest, which uses the proxy choice currently on screen.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Exceptions;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Reuses an existing MDI child whose Name is "SettingsForm", the name the designer
        /// assigns, so repeated calls return one instance; otherwise it creates a new form and
        /// attaches it to the parent without showing it, leaving Show to the caller.
        /// </summary>
        public static SettingsForm GetForm(Form mdiParentForm)
        {
            foreach (Form ChildForm in mdiParentForm.MdiChildren)
            {
                if (ChildForm.Name == "SettingsForm")
                {
                    return (SettingsForm)ChildForm;
                }
            }

            SettingsForm settingsForm = new SettingsForm();
            settingsForm.MdiParent = mdiParentForm;
            return settingsForm;
        }

        public SettingsForm()
        {
            InitializeComponent();
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            // Removes the window frame at run time and fills the parent, so the form reads as a
            // page inside the MDI parent rather than a separate window.
            this.FormBorderStyle = FormBorderStyle.None;
            this.ControlBox = false;
            this.Dock = DockStyle.Fill;
        }

        private void AdvancedSourceLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The panel starts hidden in the designer, so the first click shows the core, patch
            // and rate source fields and the next click hides them again.
            AdvancedSourcePanel.Visible = !AdvancedSourcePanel.Visible;
        }

        private void AdvancedUpdateLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AdvancedUpdatePanel.Visible = !AdvancedUpdatePanel.Visible;
        }

        /// <summary>
        /// Copies stored values into every tab and then removes the tabs that do not apply; it runs
        /// on each activation, after each save and on cancel, so any unsaved edits on screen are
        /// overwritten.
        /// </summary>
        private void LoadSettings()
        {
            //Source Stuff
            SoftwareManager.Utility.MediaType mediaType = SoftwareManager.Utility.UriUtils.GetMediaType(Settings.CoreManifestUri);
            // Exactly one radio ends checked when the media type matches one of the three; if it
            // matches none, all three end unchecked and the CD-only keycode tab is removed below.
            InternetSource.Checked = (mediaType == SoftwareManager.Utility.MediaType.INTERNET);
            CDSource.Checked = (mediaType == SoftwareManager.Utility.MediaType.REMOVABLE);
            LANSource.Checked = (mediaType == SoftwareManager.Utility.MediaType.LAN);
            // This must follow the radio assignments because checking InternetSource fires
            // InternetSource_CheckedChanged, which replaces this text with the default URI.
            CoreSourceText.Text = Settings.CoreManifestUri;
            PatchSourceText.Text = Settings.PatchManifestUri;
            RateSourceText.Text = Settings.RateManifestUri;

            //Connection
            UseCustomSetting.Checked = Settings.IsUseConfiguration();
            UseIESetting.Checked = Settings.IsUseIe();
            UseNoProxy.Checked = Settings.IsNoProxy();
            ProxyAddressText.Text = Settings.ProxyAddress;
            ProxyUserIdText.Text = Settings.ProxyUserId;
            ProxyPasswordText.Text = Settings.ProxyPassword;

            //Keycode
            CurrentKeycodeLabel.Text = Settings.Keycode;
            // The new-keycode box is editable only for removable media that is available, while
            // the button depends only on availability; typing later re-enables the button whenever
            // the box is non-empty.
            ChangeKeycodeTextBox.Enabled = (Installer.Instance.MediaCore.IsMediaRemovable() && Installer.Instance.MediaCore.IsAvailable());  //Only let keycodes be changed if the current media is allowed to change the keycode, ie. CD/DVD
            ChangeKeycodeButton.Enabled = (Installer.Instance.MediaCore.IsAvailable());

            //Registration
            RegisteredEmailLabel.Text = Settings.EmailAddress;
            // Clearing the box fires RegisteredEmailTextBox_TextChanged, which disables
            // ChangeEmailButton, so the availability check two lines down must come after it to
            // take effect.
            RegisteredEmailTextBox.Text = "";
            RegisteredEmailTextBox.Enabled = Installer.Instance.MediaCore.IsMediaRemote() && Installer.Instance.MediaCore.IsAvailable();
            ChangeEmailButton.Enabled = (Installer.Instance.MediaCore.IsAvailable());

            //Hide the tabs that require local installation information if it is not available ie. CD/DVD install media.
            Installer installer = Installer.Instance;
            // The keycode tab stays only when the CD source is checked and media is available; the
            // registration tab stays only when the CD source is not checked and media is
            // available. Only SettingsForm_Activated puts removed tabs back.
            if (!CDSource.Checked || !installer.MediaCore.IsAvailable())
                SettingsTabControl.TabPages.Remove(NewKeycodeTab);
            if (CDSource.Checked || !installer.MediaCore.IsAvailable())
                SettingsTabControl.TabPages.Remove(RegistrationTab);

            // Final pass so the Save and Test buttons and the proxy fields match the radio and
            // text values loaded above.
            EnableProxyOptions();
        }

        /// <summary>
        /// Also wired to the Connection tab's Cancel button; it discards edits by reloading stored
        /// values rather than closing the form.
        /// </summary>
        private void CancelSettingsButton_Click(object sender, EventArgs e)
        {
            try
            {
                LoadSettings();
                MessageBox.Show("Your settings have not been updated.", "Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to reload settings. " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ConnectionTestButton_Click(object sender, EventArgs e)
        {
            // Tests with the proxy mode and credentials currently on screen, not the saved ones,
            // so a connection can be checked before it is saved.
            CheckForManifest(Settings.TestDownloadUri, Resources.MSG_PROXY_TEST_SUCCESSFUL, Resources.MSG_PROXY_TEST_FAILED);
        }

        /// <summary>
        /// Only shows a confirmation message; it reads and writes no settings.
        /// </summary>
        private void UpdateEmailButton_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Your e-mail address has been updated.", Application.ProductName, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save settings. " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ChangeKeycodeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The keycode is resolved to a software group first, so an invalid keycode raises
                // KeycodeInvalidException before any setting is written.
                SoftwareManager.Manifest.SoftwareGroup sg = Installer.Instance.GetSoftwareGroupFromKeycode(ChangeKeycodeTextBox.Text);
                Settings.RestrictedCore = sg.RestrictedCore;
                Settings.SoftwareGroupId = sg.Id;
                Settings.Keycode = ChangeKeycodeTextBox.Text;
                Settings.Save();
                // Clearing the box disables the button through its TextChanged handler;
                // LoadSettings then sets the button again from media availability.
                ChangeKeycodeTextBox.Text = "";
                LoadSettings();
                MessageBox.Show("Your Keycode has been updated.", Application.ProductName, MessageBoxButtons.OK);
            }
            catch (KeycodeInvalidException)
            {
                MessageBox.Show(Resources.MSG_KEYCODE_INVALID, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save settings. " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InternetSource_CheckedChanged(object sender, EventArgs e)
        {
            // Only the core source box is reset to the default; patch and rate are left as they
            // are, and nothing is stored until Save Source is clicked.
            if(InternetSource.Checked)
            {
                CoreSourceText.Text = Settings.DefaultCoreManifestUri;
            }
        }

        private void CoreSourceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CheckForManifest(CoreSourceText.Text, Resources.MSG_TEST_SOURCE_SUCCESSFUL, Resources.MSG_TEST_SOURCE_FAILED);
        }

        private void PatchSourceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CheckForManifest(PatchSourceText.Text, Resources.MSG_TEST_SOURCE_SUCCESSFUL, Resources.MSG_TEST_SOURCE_FAILED);
        }

        private void RateSourceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CheckForManifest(RateSourceText.Text, Resources.MSG_TEST_SOURCE_SUCCESSFUL, Resources.MSG_TEST_SOURCE_FAILED);
        }

        private void CheckForManifest(string manifestUri, string successMessage, string failMessage)
        {
            Uri uri;
            if (!Uri.TryCreate(manifestUri, UriKind.Absolute, out uri))
            {
                MessageBox.Show("Uri " + manifestUri + " is not a valid address.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            switch (uri.Scheme.ToLower())
            {
                case "http":
                case "https":
                    try
                    {
                        SoftwareManager.Downnload.DownloadWorker worker = null;
                        // The worker follows the radio checked on screen, and custom mode passes
                        // the typed proxy address, user id and password.
                        if (UseCustomSetting.Checked)
                            worker = new SoftwareManager.Downnload.DownloadWorker(SoftwareManager.Utility.ConnectionType.USE_CONFIGURATION, ProxyAddressText.Text, ProxyUserIdText.Text, ProxyPasswordText.Text);
                        else if (UseIESetting.Checked)
                            worker = new SoftwareManager.Downnload.DownloadWorker(SoftwareManager.Utility.ConnectionType.USE_IE, string.Empty, string.Empty, string.Empty);
                        else if (UseNoProxy.Checked)
                            worker = new SoftwareManager.Downnload.DownloadWorker(SoftwareManager.Utility.ConnectionType.NO_PROXY, string.Empty, string.Empty, string.Empty);

                        // Any earlier test file is deleted first, so finding the file after
                        // DownloadFile proves that this download wrote it; the same fixed name in
                        // the cache path is reused by every check.
                        string testFilePath = Path.Combine(Settings.CachePath, "connecttest.xml");
                        if(File.Exists(testFilePath))
                            File.Delete(testFilePath);
                        worker.DownloadFile(manifestUri, testFilePath);
                        if (File.Exists(testFilePath))
                            MessageBox.Show(successMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            MessageBox.Show(failMessage + Environment.NewLine + "Test file did not download successfully.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(failMessage + Environment.NewLine + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Local and UNC sources are only checked for existence; no proxy or download is
                // involved.
                case "file":
                    if (File.Exists(uri.LocalPath))
                    {
                        MessageBox.Show(successMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(failMessage + Environment.NewLine + "Could not locate file.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                default:
                    MessageBox.Show("Uri scheme type for " + uri.ToString() + " is not a valid type.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        private void SaveConnectionButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The proxy address, user id and password are saved whichever mode is chosen, so
                // the custom values are kept while the IE or no-proxy mode is in use.
                if (UseCustomSetting.Checked)
                    Settings.ConnectionType = SoftwareManager.Utility.ConnectionType.USE_CONFIGURATION;
                else if (UseIESetting.Checked)
                    Settings.ConnectionType = SoftwareManager.Utility.ConnectionType.USE_IE;
                else if (UseNoProxy.Checked)
                    Settings.ConnectionType = SoftwareManager.Utility.ConnectionType.NO_PROXY;

                Settings.ProxyAddress = ProxyAddressText.Text;
                Settings.ProxyUserId = ProxyUserIdText.Text;
                Settings.ProxyPassword = ProxyPasswordText.Text;
                Settings.Save();
                LoadSettings();
                // Runs after Save and LoadSettings, so the installer's download worker is reset
                // only once the new connection values are stored.
                Installer.Instance.ResetDownloadWorker();
                MessageBox.Show("Your connection settings have been changed.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save settings. " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows one of two paths. If the currently registered address is known to the service
        /// and the core is not restricted, the address is replaced in place. Otherwise the new
        /// address is looked up, and its registration supplies the keycode, software group and
        /// disability id that are stored with it.
        /// </summary>
        private void ChangeEmailButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The lookup uses the stored address shown in the label, not the new one typed in
                // the box.
                if (RegistrationService.Get(RegisteredEmailLabel.Text).Success == true && Settings.RestrictedCore == false)
                {
                    // Update receives the old address and the new one; local settings change only
                    // if the service reports success.
                    RegistrationResult rrEmail = RegistrationService.Update(RegisteredEmailLabel.Text, RegisteredEmailTextBox.Text);

                    if (rrEmail.Success)
                    {
                        Settings.EmailAddress = RegisteredEmailTextBox.Text;
                        Settings.Save();
                        LoadSettings();
                        MessageBox.Show("Your e-mail address has been updated.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ExceptionDialog pBox = new ExceptionDialog();
                        pBox.GeneralErrorLabel.Text = Resources.MSG_EMAIL_ALREADY_REGISTERED;
                        pBox.DetailErrorTextBox.Text = rrEmail.Message;
                        pBox.ShowDialog();
                    }
                }
                else
                {
                    // On this path the typed address must already be registered, and its result
                    // Message is treated as the keycode.
                    RegistrationResult rrKeycode = RegistrationService.Get(RegisteredEmailTextBox.Text);

                    if (rrKeycode.Success)
                    {
                        // An unknown keycode throws KeycodeInvalidException here, before any
                        // setting is written, and is reported as not found.
                        SoftwareManager.Manifest.SoftwareGroup sg = SoftwareManager.Installer.Instance.GetSoftwareGroupFromKeycode(rrKeycode.Message);
                        Settings.RestrictedCore = sg.RestrictedCore;
                        Settings.SoftwareGroupId = sg.Id;
                        Settings.Keycode = rrKeycode.Message;
                        Settings.DisabilityId = rrKeycode.DisabilityId;
                        Settings.EmailAddress = RegisteredEmailTextBox.Text;
                        Settings.Save();
                        LoadSettings();
                        MessageBox.Show("Your e-mail address has been updated.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ExceptionDialog pBox = new ExceptionDialog();
                        pBox.GeneralErrorLabel.Text = Resources.MSG_EMAIL_NOT_REGISTERED;
                        pBox.DetailErrorTextBox.Text = rrKeycode.Message;
                        pBox.ShowDialog();
                        RegisteredEmailTextBox.Focus();
                    }
                }
            }
            catch (ArgumentException)
            {
                // An ArgumentException raised by the registration calls is reported to the user as
                // an e-mail format error.
                MessageBox.Show(Resources.MSG_EMAIL_FORMAT_ERROR, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                RegisteredEmailTextBox.Focus();
            }
            catch (KeycodeInvalidException)
            {
                MessageBox.Show(Resources.MSG_KEYCODE_NOT_FOUND, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                RegisteredEmailTextBox.Focus();
            }
            catch (Exception ex)
            {
                ExceptionDialog pBox = new ExceptionDialog();
                pBox.GeneralErrorLabel.Text = Resources.MSG_REGISTRATION_GET_ERROR;
                pBox.DetailErrorTextBox.Text = ex.Message;
                pBox.ShowDialog();
            }
            finally
            {
                // Restores the cursor on every exit path, including after an error dialog.
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void SaveSourceButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The URIs are stored exactly as typed, without running CheckForManifest; the
                // reload that follows derives the source radio from the new core URI and may
                // remove the keycode or registration tab.
                Settings.CoreManifestUri = CoreSourceText.Text;
                Settings.PatchManifestUri = PatchSourceText.Text;
                Settings.RateManifestUri = RateSourceText.Text;
                Settings.Save();
                LoadSettings();
                MessageBox.Show(string.Format(Resources.MSG_SOURCE_SAVED, Settings.CoreManifestUri), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save settings. " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SettingsForm_Activated(object sender, EventArgs e)
        {
            // The tab list is rebuilt in designer order whenever it holds any page, and UpdatesTab
            // is then removed by its Name, so the Updates tab never appears. LoadSettings next
            // removes whichever media-dependent tabs do not apply.
            if (SettingsTabControl.TabPages.Count > 0)
            {
                SettingsTabControl.TabPages.Clear();
                SettingsTabControl.TabPages.Add(RegistrationTab);
                SettingsTabControl.TabPages.Add(NewKeycodeTab);
                SettingsTabControl.TabPages.Add(SourceTab);
                SettingsTabControl.TabPages.Add(ConnectionTab);
                SettingsTabControl.TabPages.Add(UpdatesTab);
                SettingsTabControl.TabPages.RemoveByKey("UpdatesTab");
            }
            LoadSettings();
        }

        private void UseIESetting_CheckedChanged(object sender, EventArgs e)
        {
            EnableProxyOptions();
        }

        private void UseNoProxy_CheckedChanged(object sender, EventArgs e)
        {
            EnableProxyOptions();
        }

        private void UseCustomSetting_CheckedChange(object sender, EventArgs e)
        {
            EnableProxyOptions();
        }

        private void EnableProxyOptions()
        {
            if (UseNoProxy.Checked || UseIESetting.Checked)
                SaveConnectionButton.Enabled = true;
            else if (UseCustomSetting.Checked)
                SaveConnectionButton.Enabled = (ProxyAddressText.Text.Length > 0 && ProxyUserIdText.Text.Length > 0 && ProxyPasswordText.Text.Length > 0);
            else
                SaveConnectionButton.Enabled = false;

            // Test Connection is enabled exactly when Save is, so an incomplete custom proxy
            // cannot be tested.
            ConnectionTestButton.Enabled = SaveConnectionButton.Enabled;
            
            // The proxy fields are editable only in custom mode, while their text is kept when
            // another mode is chosen.
            ProxyAddressText.Enabled = UseCustomSetting.Checked;
            ProxyUserIdText.Enabled = UseCustomSetting.Checked;
            ProxyPasswordText.Enabled = UseCustomSetting.Checked;
        }

        private void ProxyAddressText_TextChanged(object sender, EventArgs e)
        {
            EnableProxyOptions();
        }

        private void ProxyUserIdText_TextChanged(object sender, EventArgs e)
        {
            EnableProxyOptions();
        }

        private void ProxyPasswordText_TextChanged(object sender, EventArgs e)
        {
            EnableProxyOptions();
        }

        private void ChangeKeycodeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text enables the button; the text is first checked when
            // GetSoftwareGroupFromKeycode resolves it on click.
            ChangeKeycodeButton.Enabled = (ChangeKeycodeTextBox.Text.Length > 0);
        }

        private void RegisteredEmailTextBox_TextChanged(object sender, EventArgs e)
        {
            // Enabling depends only on non-empty text; the address format is checked when the
            // registration service is called.
            ChangeEmailButton.Enabled = (RegisteredEmailTextBox.Text.Length > 0);
        }
    }
}

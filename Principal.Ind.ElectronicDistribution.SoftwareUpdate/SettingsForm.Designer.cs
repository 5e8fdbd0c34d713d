namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
        	this.TitleBottomLine = new System.Windows.Forms.Label();
        	this.PageTitleLabel = new System.Windows.Forms.Label();
        	this.SettingsTabControl = new System.Windows.Forms.TabControl();
        	this.RegistrationTab = new System.Windows.Forms.TabPage();
        	this.RegisteredEmailLabel = new System.Windows.Forms.Label();
        	this.ChangeEmailButton = new System.Windows.Forms.Button();
        	this.pictureBox6 = new System.Windows.Forms.PictureBox();
        	this.label29 = new System.Windows.Forms.Label();
        	this.label28 = new System.Windows.Forms.Label();
        	this.label26 = new System.Windows.Forms.Label();
        	this.RegistrationDescription = new System.Windows.Forms.Label();
        	this.RegisteredEmailTextBox = new System.Windows.Forms.TextBox();
        	this.NewKeycodeTab = new System.Windows.Forms.TabPage();
        	this.pictureBox7 = new System.Windows.Forms.PictureBox();
        	this.ChangeKeycodeButton = new System.Windows.Forms.Button();
        	this.CurrentKeycodeLabel = new System.Windows.Forms.Label();
        	this.label36 = new System.Windows.Forms.Label();
        	this.label37 = new System.Windows.Forms.Label();
        	this.ChangeKeycodeTextBox = new System.Windows.Forms.TextBox();
        	this.label34 = new System.Windows.Forms.Label();
        	this.SourceTab = new System.Windows.Forms.TabPage();
        	this.label2 = new System.Windows.Forms.Label();
        	this.pictureBox9 = new System.Windows.Forms.PictureBox();
        	this.CancelSettingsButton = new System.Windows.Forms.Button();
        	this.AdvancedSourcePanel = new System.Windows.Forms.Panel();
        	this.PatchSourceLink = new System.Windows.Forms.LinkLabel();
        	this.RateSourceLink = new System.Windows.Forms.LinkLabel();
        	this.CoreSourceLink = new System.Windows.Forms.LinkLabel();
        	this.RateSourceText = new System.Windows.Forms.TextBox();
        	this.PatchSourceText = new System.Windows.Forms.TextBox();
        	this.CoreSourceText = new System.Windows.Forms.TextBox();
        	this.RateSourceLabel = new System.Windows.Forms.Label();
        	this.PatchSourceLabel = new System.Windows.Forms.Label();
        	this.CoreSourceLabel = new System.Windows.Forms.Label();
        	this.SaveSourceButton = new System.Windows.Forms.Button();
        	this.AdvancedSourceLabel = new System.Windows.Forms.LinkLabel();
        	this.LANSource = new System.Windows.Forms.RadioButton();
        	this.SourceDescription = new System.Windows.Forms.Label();
        	this.CDSource = new System.Windows.Forms.RadioButton();
        	this.InternetSource = new System.Windows.Forms.RadioButton();
        	this.ConnectionTab = new System.Windows.Forms.TabPage();
        	this.button4 = new System.Windows.Forms.Button();
        	this.SaveConnectionButton = new System.Windows.Forms.Button();
        	this.pictureBox8 = new System.Windows.Forms.PictureBox();
        	this.ConnectionTestButton = new System.Windows.Forms.Button();
        	this.ProxyPasswordText = new System.Windows.Forms.TextBox();
        	this.ConnectionDescription = new System.Windows.Forms.Label();
        	this.ProxyPasswordLabel = new System.Windows.Forms.Label();
        	this.UseIESetting = new System.Windows.Forms.RadioButton();
        	this.ProxyUserIdText = new System.Windows.Forms.TextBox();
        	this.UseCustomSetting = new System.Windows.Forms.RadioButton();
        	this.ProxyUserIdLabel = new System.Windows.Forms.Label();
        	this.UseNoProxy = new System.Windows.Forms.RadioButton();
        	this.ProxyAddressExample = new System.Windows.Forms.Label();
        	this.ProxyAddressLabel = new System.Windows.Forms.Label();
        	this.ProxyAddressText = new System.Windows.Forms.TextBox();
        	this.UpdatesTab = new System.Windows.Forms.TabPage();
        	this.button8 = new System.Windows.Forms.Button();
        	this.button9 = new System.Windows.Forms.Button();
        	this.AdvancedUpdateLink = new System.Windows.Forms.LinkLabel();
        	this.AdvancedUpdatePanel = new System.Windows.Forms.Panel();
        	this.OptimizeLabel = new System.Windows.Forms.Label();
        	this.OptimizeCheckBox = new System.Windows.Forms.CheckBox();
        	this.label1 = new System.Windows.Forms.Label();
        	this.SaveCheckBox = new System.Windows.Forms.CheckBox();
        	this.DeleteDownloadsButton = new System.Windows.Forms.Button();
        	this.DeleteDownloadsLabel = new System.Windows.Forms.Label();
        	this.ViewDownloadsButton = new System.Windows.Forms.Button();
        	this.ViewDownloadsLabel = new System.Windows.Forms.Label();
        	this.UpdatesLabel = new System.Windows.Forms.Label();
        	this.SettingsTabControl.SuspendLayout();
        	this.RegistrationTab.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
        	this.NewKeycodeTab.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
        	this.SourceTab.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
        	this.AdvancedSourcePanel.SuspendLayout();
        	this.ConnectionTab.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
        	this.UpdatesTab.SuspendLayout();
        	this.AdvancedUpdatePanel.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// TitleBottomLine
        	// 
        	this.TitleBottomLine.BackColor = System.Drawing.Color.LightGray;
        	this.TitleBottomLine.Location = new System.Drawing.Point(0, 55);
        	this.TitleBottomLine.Name = "TitleBottomLine";
        	this.TitleBottomLine.Size = new System.Drawing.Size(535, 1);
        	this.TitleBottomLine.TabIndex = 37;
        	// 
        	// PageTitleLabel
        	// 
        	this.PageTitleLabel.BackColor = System.Drawing.Color.WhiteSmoke;
        	this.PageTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
        	this.PageTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.PageTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(207)))));
        	this.PageTitleLabel.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.Options;
        	this.PageTitleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        	this.PageTitleLabel.Location = new System.Drawing.Point(0, 0);
        	this.PageTitleLabel.Margin = new System.Windows.Forms.Padding(0);
        	this.PageTitleLabel.Name = "PageTitleLabel";
        	this.PageTitleLabel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
        	this.PageTitleLabel.Size = new System.Drawing.Size(530, 54);
        	this.PageTitleLabel.TabIndex = 35;
        	this.PageTitleLabel.Text = "Contoso Software Update Settings";
        	this.PageTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// SettingsTabControl
        	// 
        	this.SettingsTabControl.Controls.Add(this.RegistrationTab);
        	this.SettingsTabControl.Controls.Add(this.NewKeycodeTab);
        	this.SettingsTabControl.Controls.Add(this.SourceTab);
        	this.SettingsTabControl.Controls.Add(this.ConnectionTab);
        	this.SettingsTabControl.Controls.Add(this.UpdatesTab);
        	this.SettingsTabControl.Location = new System.Drawing.Point(15, 71);
        	this.SettingsTabControl.Margin = new System.Windows.Forms.Padding(3, 3, 13, 7);
        	this.SettingsTabControl.Name = "SettingsTabControl";
        	this.SettingsTabControl.SelectedIndex = 0;
        	this.SettingsTabControl.Size = new System.Drawing.Size(501, 367);
        	this.SettingsTabControl.TabIndex = 40;
        	// 
        	// RegistrationTab
        	// 
        	this.RegistrationTab.BackColor = System.Drawing.Color.White;
        	this.RegistrationTab.Controls.Add(this.RegisteredEmailLabel);
        	this.RegistrationTab.Controls.Add(this.ChangeEmailButton);
        	this.RegistrationTab.Controls.Add(this.pictureBox6);
        	this.RegistrationTab.Controls.Add(this.label29);
        	this.RegistrationTab.Controls.Add(this.label28);
        	this.RegistrationTab.Controls.Add(this.label26);
        	this.RegistrationTab.Controls.Add(this.RegistrationDescription);
        	this.RegistrationTab.Controls.Add(this.RegisteredEmailTextBox);
        	this.RegistrationTab.Location = new System.Drawing.Point(4, 22);
        	this.RegistrationTab.Name = "RegistrationTab";
        	this.RegistrationTab.Padding = new System.Windows.Forms.Padding(3);
        	this.RegistrationTab.Size = new System.Drawing.Size(493, 341);
        	this.RegistrationTab.TabIndex = 0;
        	this.RegistrationTab.Text = "E-mail Address";
        	// 
        	// RegisteredEmailLabel
        	// 
        	this.RegisteredEmailLabel.AutoSize = true;
        	this.RegisteredEmailLabel.Location = new System.Drawing.Point(172, 115);
        	this.RegisteredEmailLabel.Name = "RegisteredEmailLabel";
        	this.RegisteredEmailLabel.Size = new System.Drawing.Size(0, 13);
        	this.RegisteredEmailLabel.TabIndex = 26;
        	// 
        	// ChangeEmailButton
        	// 
        	this.ChangeEmailButton.Enabled = false;
        	this.ChangeEmailButton.Location = new System.Drawing.Point(355, 136);
        	this.ChangeEmailButton.Name = "ChangeEmailButton";
        	this.ChangeEmailButton.Size = new System.Drawing.Size(97, 23);
        	this.ChangeEmailButton.TabIndex = 1;
        	this.ChangeEmailButton.Text = "Change E-mail";
        	this.ChangeEmailButton.UseVisualStyleBackColor = true;
        	this.ChangeEmailButton.Click += new System.EventHandler(this.ChangeEmailButton_Click);
        	// 
        	// pictureBox6
        	// 
        	this.pictureBox6.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.mail;
        	this.pictureBox6.Location = new System.Drawing.Point(12, 16);
        	this.pictureBox6.Name = "pictureBox6";
        	this.pictureBox6.Size = new System.Drawing.Size(32, 32);
        	this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        	this.pictureBox6.TabIndex = 25;
        	this.pictureBox6.TabStop = false;
        	// 
        	// label29
        	// 
        	this.label29.Location = new System.Drawing.Point(50, 50);
        	this.label29.Name = "label29";
        	this.label29.Size = new System.Drawing.Size(420, 56);
        	this.label29.TabIndex = 23;
        	this.label29.Text = resources.GetString("label29.Text");
        	// 
        	// label28
        	// 
        	this.label28.AutoSize = true;
        	this.label28.Location = new System.Drawing.Point(62, 141);
        	this.label28.Name = "label28";
        	this.label28.Size = new System.Drawing.Size(104, 13);
        	this.label28.TabIndex = 18;
        	this.label28.Text = "New E-mail Address:";
        	// 
        	// label26
        	// 
        	this.label26.AutoSize = true;
        	this.label26.Location = new System.Drawing.Point(50, 115);
        	this.label26.Name = "label26";
        	this.label26.Size = new System.Drawing.Size(116, 13);
        	this.label26.TabIndex = 21;
        	this.label26.Text = "Current E-mail Address:";
        	// 
        	// RegistrationDescription
        	// 
        	this.RegistrationDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.RegistrationDescription.Location = new System.Drawing.Point(50, 16);
        	this.RegistrationDescription.Name = "RegistrationDescription";
        	this.RegistrationDescription.Size = new System.Drawing.Size(430, 29);
        	this.RegistrationDescription.TabIndex = 17;
        	this.RegistrationDescription.Text = "To use Contoso software, you must register a valid e-mail address so Contoso " +
	"can contact you for important software information and updates.";
        	// 
        	// RegisteredEmailTextBox
        	// 
        	this.RegisteredEmailTextBox.Location = new System.Drawing.Point(169, 138);
        	this.RegisteredEmailTextBox.MaxLength = 70;
        	this.RegisteredEmailTextBox.Name = "RegisteredEmailTextBox";
        	this.RegisteredEmailTextBox.Size = new System.Drawing.Size(171, 20);
        	this.RegisteredEmailTextBox.TabIndex = 0;
        	this.RegisteredEmailTextBox.TextChanged += new System.EventHandler(this.RegisteredEmailTextBox_TextChanged);
        	// 
        	// NewKeycodeTab
        	// 
        	this.NewKeycodeTab.BackColor = System.Drawing.Color.White;
        	this.NewKeycodeTab.Controls.Add(this.pictureBox7);
        	this.NewKeycodeTab.Controls.Add(this.ChangeKeycodeButton);
        	this.NewKeycodeTab.Controls.Add(this.CurrentKeycodeLabel);
        	this.NewKeycodeTab.Controls.Add(this.label36);
        	this.NewKeycodeTab.Controls.Add(this.label37);
        	this.NewKeycodeTab.Controls.Add(this.ChangeKeycodeTextBox);
        	this.NewKeycodeTab.Controls.Add(this.label34);
        	this.NewKeycodeTab.Location = new System.Drawing.Point(4, 22);
        	this.NewKeycodeTab.Name = "NewKeycodeTab";
        	this.NewKeycodeTab.Padding = new System.Windows.Forms.Padding(3);
        	this.NewKeycodeTab.Size = new System.Drawing.Size(493, 341);
        	this.NewKeycodeTab.TabIndex = 4;
        	this.NewKeycodeTab.Text = "Keycode";
        	// 
        	// pictureBox7
        	// 
        	this.pictureBox7.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.security;
        	this.pictureBox7.Location = new System.Drawing.Point(12, 16);
        	this.pictureBox7.Name = "pictureBox7";
        	this.pictureBox7.Size = new System.Drawing.Size(32, 32);
        	this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        	this.pictureBox7.TabIndex = 28;
        	this.pictureBox7.TabStop = false;
        	// 
        	// ChangeKeycodeButton
        	// 
        	this.ChangeKeycodeButton.Enabled = false;
        	this.ChangeKeycodeButton.Location = new System.Drawing.Point(293, 81);
        	this.ChangeKeycodeButton.Name = "ChangeKeycodeButton";
        	this.ChangeKeycodeButton.Size = new System.Drawing.Size(109, 23);
        	this.ChangeKeycodeButton.TabIndex = 2;
        	this.ChangeKeycodeButton.Text = "Update Keycode";
        	this.ChangeKeycodeButton.UseVisualStyleBackColor = true;
        	this.ChangeKeycodeButton.Click += new System.EventHandler(this.ChangeKeycodeButton_Click);
        	// 
        	// CurrentKeycodeLabel
        	// 
        	this.CurrentKeycodeLabel.AutoSize = true;
        	this.CurrentKeycodeLabel.Location = new System.Drawing.Point(145, 64);
        	this.CurrentKeycodeLabel.Name = "CurrentKeycodeLabel";
        	this.CurrentKeycodeLabel.Size = new System.Drawing.Size(49, 13);
        	this.CurrentKeycodeLabel.TabIndex = 27;
        	this.CurrentKeycodeLabel.Text = "Keycode";
        	// 
        	// label36
        	// 
        	this.label36.AutoSize = true;
        	this.label36.Location = new System.Drawing.Point(62, 86);
        	this.label36.Name = "label36";
        	this.label36.Size = new System.Drawing.Size(77, 13);
        	this.label36.TabIndex = 23;
        	this.label36.Text = "New Keycode:";
        	// 
        	// label37
        	// 
        	this.label37.AutoSize = true;
        	this.label37.Location = new System.Drawing.Point(50, 64);
        	this.label37.Name = "label37";
        	this.label37.Size = new System.Drawing.Size(89, 13);
        	this.label37.TabIndex = 26;
        	this.label37.Text = "Current Keycode:";
        	// 
        	// ChangeKeycodeTextBox
        	// 
        	this.ChangeKeycodeTextBox.Location = new System.Drawing.Point(148, 83);
        	this.ChangeKeycodeTextBox.MaxLength = 20;
        	this.ChangeKeycodeTextBox.Name = "ChangeKeycodeTextBox";
        	this.ChangeKeycodeTextBox.Size = new System.Drawing.Size(134, 20);
        	this.ChangeKeycodeTextBox.TabIndex = 0;
        	this.ChangeKeycodeTextBox.TextChanged += new System.EventHandler(this.ChangeKeycodeTextBox_TextChanged);
        	// 
        	// label34
        	// 
        	this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.label34.Location = new System.Drawing.Point(50, 16);
        	this.label34.Name = "label34";
        	this.label34.Size = new System.Drawing.Size(415, 29);
        	this.label34.TabIndex = 18;
        	this.label34.Text = "To change your Keycode, please enter the Keycode from the e-mail you received fro" +
	"m the Contoso.";
        	// 
        	// SourceTab
        	// 
        	this.SourceTab.BackColor = System.Drawing.Color.White;
        	this.SourceTab.Controls.Add(this.label2);
        	this.SourceTab.Controls.Add(this.pictureBox9);
        	this.SourceTab.Controls.Add(this.CancelSettingsButton);
        	this.SourceTab.Controls.Add(this.AdvancedSourcePanel);
        	this.SourceTab.Controls.Add(this.SaveSourceButton);
        	this.SourceTab.Controls.Add(this.AdvancedSourceLabel);
        	this.SourceTab.Controls.Add(this.LANSource);
        	this.SourceTab.Controls.Add(this.SourceDescription);
        	this.SourceTab.Controls.Add(this.CDSource);
        	this.SourceTab.Controls.Add(this.InternetSource);
        	this.SourceTab.Location = new System.Drawing.Point(4, 22);
        	this.SourceTab.Name = "SourceTab";
        	this.SourceTab.Padding = new System.Windows.Forms.Padding(3);
        	this.SourceTab.Size = new System.Drawing.Size(493, 341);
        	this.SourceTab.TabIndex = 1;
        	this.SourceTab.Text = "Source";
        	// 
        	// label2
        	// 
        	this.label2.Location = new System.Drawing.Point(50, 51);
        	this.label2.Name = "label2";
        	this.label2.Size = new System.Drawing.Size(418, 95);
        	this.label2.TabIndex = 31;
        	this.label2.Text = resources.GetString("label2.Text");
        	// 
        	// pictureBox9
        	// 
        	this.pictureBox9.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.Setup_Install;
        	this.pictureBox9.Location = new System.Drawing.Point(12, 16);
        	this.pictureBox9.Name = "pictureBox9";
        	this.pictureBox9.Size = new System.Drawing.Size(32, 32);
        	this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        	this.pictureBox9.TabIndex = 30;
        	this.pictureBox9.TabStop = false;
        	// 
        	// CancelSettingsButton
        	// 
        	this.CancelSettingsButton.Location = new System.Drawing.Point(393, 301);
        	this.CancelSettingsButton.Name = "CancelSettingsButton";
        	this.CancelSettingsButton.Size = new System.Drawing.Size(75, 23);
        	this.CancelSettingsButton.TabIndex = 12;
        	this.CancelSettingsButton.Text = "Cancel";
        	this.CancelSettingsButton.UseVisualStyleBackColor = true;
        	this.CancelSettingsButton.Click += new System.EventHandler(this.CancelSettingsButton_Click);
        	// 
        	// AdvancedSourcePanel
        	// 
        	this.AdvancedSourcePanel.Controls.Add(this.PatchSourceLink);
        	this.AdvancedSourcePanel.Controls.Add(this.RateSourceLink);
        	this.AdvancedSourcePanel.Controls.Add(this.CoreSourceLink);
        	this.AdvancedSourcePanel.Controls.Add(this.RateSourceText);
        	this.AdvancedSourcePanel.Controls.Add(this.PatchSourceText);
        	this.AdvancedSourcePanel.Controls.Add(this.CoreSourceText);
        	this.AdvancedSourcePanel.Controls.Add(this.RateSourceLabel);
        	this.AdvancedSourcePanel.Controls.Add(this.PatchSourceLabel);
        	this.AdvancedSourcePanel.Controls.Add(this.CoreSourceLabel);
        	this.AdvancedSourcePanel.Location = new System.Drawing.Point(24, 199);
        	this.AdvancedSourcePanel.Name = "AdvancedSourcePanel";
        	this.AdvancedSourcePanel.Size = new System.Drawing.Size(456, 91);
        	this.AdvancedSourcePanel.TabIndex = 18;
        	this.AdvancedSourcePanel.Visible = false;
        	// 
        	// PatchSourceLink
        	// 
        	this.PatchSourceLink.AutoSize = true;
        	this.PatchSourceLink.Location = new System.Drawing.Point(376, 34);
        	this.PatchSourceLink.Name = "PatchSourceLink";
        	this.PatchSourceLink.Size = new System.Drawing.Size(69, 13);
        	this.PatchSourceLink.TabIndex = 7;
        	this.PatchSourceLink.TabStop = true;
        	this.PatchSourceLink.Text = "Check Patch";
        	this.PatchSourceLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PatchSourceLink_LinkClicked);
        	// 
        	// RateSourceLink
        	// 
        	this.RateSourceLink.AutoSize = true;
        	this.RateSourceLink.Location = new System.Drawing.Point(376, 57);
        	this.RateSourceLink.Name = "RateSourceLink";
        	this.RateSourceLink.Size = new System.Drawing.Size(64, 13);
        	this.RateSourceLink.TabIndex = 10;
        	this.RateSourceLink.TabStop = true;
        	this.RateSourceLink.Text = "Check Rate";
        	this.RateSourceLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RateSourceLink_LinkClicked);
        	// 
        	// CoreSourceLink
        	// 
        	this.CoreSourceLink.AutoSize = true;
        	this.CoreSourceLink.Location = new System.Drawing.Point(376, 11);
        	this.CoreSourceLink.Name = "CoreSourceLink";
        	this.CoreSourceLink.Size = new System.Drawing.Size(63, 13);
        	this.CoreSourceLink.TabIndex = 5;
        	this.CoreSourceLink.TabStop = true;
        	this.CoreSourceLink.Text = "Check Core";
        	this.CoreSourceLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CoreSourceLink_LinkClicked);
        	// 
        	// RateSourceText
        	// 
        	this.RateSourceText.Location = new System.Drawing.Point(94, 57);
        	this.RateSourceText.Name = "RateSourceText";
        	this.RateSourceText.Size = new System.Drawing.Size(274, 20);
        	this.RateSourceText.TabIndex = 9;
        	// 
        	// PatchSourceText
        	// 
        	this.PatchSourceText.Location = new System.Drawing.Point(94, 32);
        	this.PatchSourceText.Name = "PatchSourceText";
        	this.PatchSourceText.Size = new System.Drawing.Size(274, 20);
        	this.PatchSourceText.TabIndex = 6;
        	// 
        	// CoreSourceText
        	// 
        	this.CoreSourceText.Location = new System.Drawing.Point(94, 7);
        	this.CoreSourceText.Name = "CoreSourceText";
        	this.CoreSourceText.Size = new System.Drawing.Size(274, 20);
        	this.CoreSourceText.TabIndex = 4;
        	// 
        	// RateSourceLabel
        	// 
        	this.RateSourceLabel.AutoSize = true;
        	this.RateSourceLabel.Location = new System.Drawing.Point(18, 60);
        	this.RateSourceLabel.Name = "RateSourceLabel";
        	this.RateSourceLabel.Size = new System.Drawing.Size(70, 13);
        	this.RateSourceLabel.TabIndex = 2;
        	this.RateSourceLabel.Text = "Rate Source:";
        	this.RateSourceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// PatchSourceLabel
        	// 
        	this.PatchSourceLabel.AutoSize = true;
        	this.PatchSourceLabel.Location = new System.Drawing.Point(13, 35);
        	this.PatchSourceLabel.Name = "PatchSourceLabel";
        	this.PatchSourceLabel.Size = new System.Drawing.Size(75, 13);
        	this.PatchSourceLabel.TabIndex = 1;
        	this.PatchSourceLabel.Text = "Patch Source:";
        	this.PatchSourceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// CoreSourceLabel
        	// 
        	this.CoreSourceLabel.AutoSize = true;
        	this.CoreSourceLabel.Location = new System.Drawing.Point(19, 10);
        	this.CoreSourceLabel.Name = "CoreSourceLabel";
        	this.CoreSourceLabel.Size = new System.Drawing.Size(69, 13);
        	this.CoreSourceLabel.TabIndex = 0;
        	this.CoreSourceLabel.Text = "Core Source:";
        	this.CoreSourceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// SaveSourceButton
        	// 
        	this.SaveSourceButton.Location = new System.Drawing.Point(283, 301);
        	this.SaveSourceButton.Name = "SaveSourceButton";
        	this.SaveSourceButton.Size = new System.Drawing.Size(104, 23);
        	this.SaveSourceButton.TabIndex = 11;
        	this.SaveSourceButton.Text = "Save Source";
        	this.SaveSourceButton.UseVisualStyleBackColor = true;
        	this.SaveSourceButton.Click += new System.EventHandler(this.SaveSourceButton_Click);
        	// 
        	// AdvancedSourceLabel
        	// 
        	this.AdvancedSourceLabel.AutoSize = true;
        	this.AdvancedSourceLabel.Location = new System.Drawing.Point(50, 183);
        	this.AdvancedSourceLabel.Name = "AdvancedSourceLabel";
        	this.AdvancedSourceLabel.Size = new System.Drawing.Size(294, 13);
        	this.AdvancedSourceLabel.TabIndex = 4;
        	this.AdvancedSourceLabel.TabStop = true;
        	this.AdvancedSourceLabel.Text = "Advanced (only change settings if instructed by support staff)";
        	this.AdvancedSourceLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AdvancedSourceLabel_LinkClicked);
        	// 
        	// LANSource
        	// 
        	this.LANSource.AutoSize = true;
        	this.LANSource.Enabled = false;
        	this.LANSource.Location = new System.Drawing.Point(206, 149);
        	this.LANSource.Name = "LANSource";
        	this.LANSource.Size = new System.Drawing.Size(46, 17);
        	this.LANSource.TabIndex = 3;
        	this.LANSource.Text = "LAN";
        	this.LANSource.UseVisualStyleBackColor = true;
        	// 
        	// SourceDescription
        	// 
        	this.SourceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.SourceDescription.Location = new System.Drawing.Point(50, 16);
        	this.SourceDescription.Name = "SourceDescription";
        	this.SourceDescription.Size = new System.Drawing.Size(430, 32);
        	this.SourceDescription.TabIndex = 16;
        	this.SourceDescription.Text = "Installation source determines where Contoso Software Update looks for applic" +
	"ation updates.";
        	// 
        	// CDSource
        	// 
        	this.CDSource.AutoSize = true;
        	this.CDSource.Enabled = false;
        	this.CDSource.Location = new System.Drawing.Point(129, 149);
        	this.CDSource.Name = "CDSource";
        	this.CDSource.Size = new System.Drawing.Size(71, 17);
        	this.CDSource.TabIndex = 2;
        	this.CDSource.Text = "CD/Local";
        	this.CDSource.UseVisualStyleBackColor = true;
        	// 
        	// InternetSource
        	// 
        	this.InternetSource.AutoSize = true;
        	this.InternetSource.Checked = true;
        	this.InternetSource.Location = new System.Drawing.Point(53, 149);
        	this.InternetSource.Name = "InternetSource";
        	this.InternetSource.Size = new System.Drawing.Size(61, 17);
        	this.InternetSource.TabIndex = 0;
        	this.InternetSource.TabStop = true;
        	this.InternetSource.Text = "Internet";
        	this.InternetSource.UseVisualStyleBackColor = true;
        	this.InternetSource.CheckedChanged += new System.EventHandler(this.InternetSource_CheckedChanged);
        	// 
        	// ConnectionTab
        	// 
        	this.ConnectionTab.BackColor = System.Drawing.Color.White;
        	this.ConnectionTab.Controls.Add(this.button4);
        	this.ConnectionTab.Controls.Add(this.SaveConnectionButton);
        	this.ConnectionTab.Controls.Add(this.pictureBox8);
        	this.ConnectionTab.Controls.Add(this.ConnectionTestButton);
        	this.ConnectionTab.Controls.Add(this.ProxyPasswordText);
        	this.ConnectionTab.Controls.Add(this.ConnectionDescription);
        	this.ConnectionTab.Controls.Add(this.ProxyPasswordLabel);
        	this.ConnectionTab.Controls.Add(this.UseIESetting);
        	this.ConnectionTab.Controls.Add(this.ProxyUserIdText);
        	this.ConnectionTab.Controls.Add(this.UseCustomSetting);
        	this.ConnectionTab.Controls.Add(this.ProxyUserIdLabel);
        	this.ConnectionTab.Controls.Add(this.UseNoProxy);
        	this.ConnectionTab.Controls.Add(this.ProxyAddressExample);
        	this.ConnectionTab.Controls.Add(this.ProxyAddressLabel);
        	this.ConnectionTab.Controls.Add(this.ProxyAddressText);
        	this.ConnectionTab.Location = new System.Drawing.Point(4, 22);
        	this.ConnectionTab.Name = "ConnectionTab";
        	this.ConnectionTab.Padding = new System.Windows.Forms.Padding(3);
        	this.ConnectionTab.Size = new System.Drawing.Size(493, 341);
        	this.ConnectionTab.TabIndex = 2;
        	this.ConnectionTab.Text = "Connection";
        	// 
        	// button4
        	// 
        	this.button4.Location = new System.Drawing.Point(393, 301);
        	this.button4.Name = "button4";
        	this.button4.Size = new System.Drawing.Size(75, 23);
        	this.button4.TabIndex = 8;
        	this.button4.Text = "Cancel";
        	this.button4.UseVisualStyleBackColor = true;
        	this.button4.Click += new System.EventHandler(this.CancelSettingsButton_Click);
        	// 
        	// SaveConnectionButton
        	// 
        	this.SaveConnectionButton.Location = new System.Drawing.Point(278, 301);
        	this.SaveConnectionButton.Name = "SaveConnectionButton";
        	this.SaveConnectionButton.Size = new System.Drawing.Size(109, 23);
        	this.SaveConnectionButton.TabIndex = 7;
        	this.SaveConnectionButton.Text = "Save Connection";
        	this.SaveConnectionButton.UseVisualStyleBackColor = true;
        	this.SaveConnectionButton.Click += new System.EventHandler(this.SaveConnectionButton_Click);
        	// 
        	// pictureBox8
        	// 
        	this.pictureBox8.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.Network_Internet;
        	this.pictureBox8.Location = new System.Drawing.Point(12, 16);
        	this.pictureBox8.Name = "pictureBox8";
        	this.pictureBox8.Size = new System.Drawing.Size(32, 32);
        	this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        	this.pictureBox8.TabIndex = 29;
        	this.pictureBox8.TabStop = false;
        	// 
        	// ConnectionTestButton
        	// 
        	this.ConnectionTestButton.Location = new System.Drawing.Point(165, 301);
        	this.ConnectionTestButton.Name = "ConnectionTestButton";
        	this.ConnectionTestButton.Size = new System.Drawing.Size(107, 23);
        	this.ConnectionTestButton.TabIndex = 6;
        	this.ConnectionTestButton.Text = "Test Connection";
        	this.ConnectionTestButton.UseVisualStyleBackColor = true;
        	this.ConnectionTestButton.Click += new System.EventHandler(this.ConnectionTestButton_Click);
        	// 
        	// ProxyPasswordText
        	// 
        	this.ProxyPasswordText.Enabled = false;
        	this.ProxyPasswordText.Location = new System.Drawing.Point(125, 166);
        	this.ProxyPasswordText.MaxLength = 50;
        	this.ProxyPasswordText.Name = "ProxyPasswordText";
        	this.ProxyPasswordText.Size = new System.Drawing.Size(191, 20);
        	this.ProxyPasswordText.TabIndex = 5;
        	this.ProxyPasswordText.UseSystemPasswordChar = true;
        	this.ProxyPasswordText.TextChanged += new System.EventHandler(this.ProxyPasswordText_TextChanged);
        	// 
        	// ConnectionDescription
        	// 
        	this.ConnectionDescription.AutoSize = true;
        	this.ConnectionDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.ConnectionDescription.Location = new System.Drawing.Point(50, 27);
        	this.ConnectionDescription.Name = "ConnectionDescription";
        	this.ConnectionDescription.Size = new System.Drawing.Size(299, 13);
        	this.ConnectionDescription.TabIndex = 3;
        	this.ConnectionDescription.Text = "Select how your computer connects to the Internet.";
        	// 
        	// ProxyPasswordLabel
        	// 
        	this.ProxyPasswordLabel.AutoSize = true;
        	this.ProxyPasswordLabel.Location = new System.Drawing.Point(63, 169);
        	this.ProxyPasswordLabel.Name = "ProxyPasswordLabel";
        	this.ProxyPasswordLabel.Size = new System.Drawing.Size(56, 13);
        	this.ProxyPasswordLabel.TabIndex = 9;
        	this.ProxyPasswordLabel.Text = "Password:";
        	this.ProxyPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// UseIESetting
        	// 
        	this.UseIESetting.AutoSize = true;
        	this.UseIESetting.Checked = true;
        	this.UseIESetting.Location = new System.Drawing.Point(53, 61);
        	this.UseIESetting.Name = "UseIESetting";
        	this.UseIESetting.Size = new System.Drawing.Size(246, 17);
        	this.UseIESetting.TabIndex = 0;
        	this.UseIESetting.TabStop = true;
        	this.UseIESetting.Text = "Use Internet Explorer Settings (Recommended)";
        	this.UseIESetting.UseVisualStyleBackColor = true;
        	this.UseIESetting.CheckedChanged += new System.EventHandler(this.UseIESetting_CheckedChanged);
        	// 
        	// ProxyUserIdText
        	// 
        	this.ProxyUserIdText.Enabled = false;
        	this.ProxyUserIdText.Location = new System.Drawing.Point(125, 137);
        	this.ProxyUserIdText.MaxLength = 50;
        	this.ProxyUserIdText.Name = "ProxyUserIdText";
        	this.ProxyUserIdText.Size = new System.Drawing.Size(191, 20);
        	this.ProxyUserIdText.TabIndex = 4;
        	this.ProxyUserIdText.TextChanged += new System.EventHandler(this.ProxyUserIdText_TextChanged);
        	// 
        	// UseCustomSetting
        	// 
        	this.UseCustomSetting.AutoSize = true;
        	this.UseCustomSetting.Location = new System.Drawing.Point(53, 84);
        	this.UseCustomSetting.Name = "UseCustomSetting";
        	this.UseCustomSetting.Size = new System.Drawing.Size(150, 17);
        	this.UseCustomSetting.TabIndex = 1;
        	this.UseCustomSetting.Text = "Use Custom Proxy Setting:";
        	this.UseCustomSetting.UseVisualStyleBackColor = true;
        	this.UseCustomSetting.CheckedChanged += new System.EventHandler(this.UseCustomSetting_CheckedChange);
        	// 
        	// ProxyUserIdLabel
        	// 
        	this.ProxyUserIdLabel.AutoSize = true;
        	this.ProxyUserIdLabel.Location = new System.Drawing.Point(75, 140);
        	this.ProxyUserIdLabel.Name = "ProxyUserIdLabel";
        	this.ProxyUserIdLabel.Size = new System.Drawing.Size(44, 13);
        	this.ProxyUserIdLabel.TabIndex = 7;
        	this.ProxyUserIdLabel.Text = "User Id:";
        	this.ProxyUserIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// UseNoProxy
        	// 
        	this.UseNoProxy.AutoSize = true;
        	this.UseNoProxy.Location = new System.Drawing.Point(53, 202);
        	this.UseNoProxy.Name = "UseNoProxy";
        	this.UseNoProxy.Size = new System.Drawing.Size(68, 17);
        	this.UseNoProxy.TabIndex = 2;
        	this.UseNoProxy.Text = "No Proxy";
        	this.UseNoProxy.UseVisualStyleBackColor = true;
        	this.UseNoProxy.CheckedChanged += new System.EventHandler(this.UseNoProxy_CheckedChanged);
        	// 
        	// ProxyAddressExample
        	// 
        	this.ProxyAddressExample.AutoSize = true;
        	this.ProxyAddressExample.Location = new System.Drawing.Point(210, 86);
        	this.ProxyAddressExample.Name = "ProxyAddressExample";
        	this.ProxyAddressExample.Size = new System.Drawing.Size(182, 13);
        	this.ProxyAddressExample.TabIndex = 6;
        	this.ProxyAddressExample.Text = "Example:  http://proxy.server.com:80";
        	// 
        	// ProxyAddressLabel
        	// 
        	this.ProxyAddressLabel.AutoSize = true;
        	this.ProxyAddressLabel.Location = new System.Drawing.Point(71, 109);
        	this.ProxyAddressLabel.Name = "ProxyAddressLabel";
        	this.ProxyAddressLabel.Size = new System.Drawing.Size(48, 13);
        	this.ProxyAddressLabel.TabIndex = 4;
        	this.ProxyAddressLabel.Text = "Address:";
        	this.ProxyAddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// ProxyAddressText
        	// 
        	this.ProxyAddressText.Enabled = false;
        	this.ProxyAddressText.Location = new System.Drawing.Point(125, 106);
        	this.ProxyAddressText.MaxLength = 100;
        	this.ProxyAddressText.Name = "ProxyAddressText";
        	this.ProxyAddressText.Size = new System.Drawing.Size(191, 20);
        	this.ProxyAddressText.TabIndex = 3;
        	this.ProxyAddressText.TextChanged += new System.EventHandler(this.ProxyAddressText_TextChanged);
        	// 
        	// UpdatesTab
        	// 
        	this.UpdatesTab.BackColor = System.Drawing.Color.White;
        	this.UpdatesTab.Controls.Add(this.button8);
        	this.UpdatesTab.Controls.Add(this.button9);
        	this.UpdatesTab.Controls.Add(this.AdvancedUpdateLink);
        	this.UpdatesTab.Controls.Add(this.AdvancedUpdatePanel);
        	this.UpdatesTab.Controls.Add(this.UpdatesLabel);
        	this.UpdatesTab.Location = new System.Drawing.Point(4, 22);
        	this.UpdatesTab.Name = "UpdatesTab";
        	this.UpdatesTab.Padding = new System.Windows.Forms.Padding(3);
        	this.UpdatesTab.Size = new System.Drawing.Size(493, 341);
        	this.UpdatesTab.TabIndex = 3;
        	this.UpdatesTab.Text = "Updates";
        	// 
        	// button8
        	// 
        	this.button8.Location = new System.Drawing.Point(393, 301);
        	this.button8.Name = "button8";
        	this.button8.Size = new System.Drawing.Size(75, 23);
        	this.button8.TabIndex = 6;
        	this.button8.Text = "Cancel";
        	this.button8.UseVisualStyleBackColor = true;
        	// 
        	// button9
        	// 
        	this.button9.Location = new System.Drawing.Point(283, 301);
        	this.button9.Name = "button9";
        	this.button9.Size = new System.Drawing.Size(104, 23);
        	this.button9.TabIndex = 5;
        	this.button9.Text = "Save Updates";
        	this.button9.UseVisualStyleBackColor = true;
        	// 
        	// AdvancedUpdateLink
        	// 
        	this.AdvancedUpdateLink.AutoSize = true;
        	this.AdvancedUpdateLink.Location = new System.Drawing.Point(18, 54);
        	this.AdvancedUpdateLink.Name = "AdvancedUpdateLink";
        	this.AdvancedUpdateLink.Size = new System.Drawing.Size(294, 13);
        	this.AdvancedUpdateLink.TabIndex = 0;
        	this.AdvancedUpdateLink.TabStop = true;
        	this.AdvancedUpdateLink.Text = "Advanced (only change settings if instructed by support staff)";
        	this.AdvancedUpdateLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AdvancedUpdateLink_LinkClicked);
        	// 
        	// AdvancedUpdatePanel
        	// 
        	this.AdvancedUpdatePanel.Controls.Add(this.OptimizeLabel);
        	this.AdvancedUpdatePanel.Controls.Add(this.OptimizeCheckBox);
        	this.AdvancedUpdatePanel.Controls.Add(this.label1);
        	this.AdvancedUpdatePanel.Controls.Add(this.SaveCheckBox);
        	this.AdvancedUpdatePanel.Controls.Add(this.DeleteDownloadsButton);
        	this.AdvancedUpdatePanel.Controls.Add(this.DeleteDownloadsLabel);
        	this.AdvancedUpdatePanel.Controls.Add(this.ViewDownloadsButton);
        	this.AdvancedUpdatePanel.Controls.Add(this.ViewDownloadsLabel);
        	this.AdvancedUpdatePanel.Location = new System.Drawing.Point(21, 70);
        	this.AdvancedUpdatePanel.Name = "AdvancedUpdatePanel";
        	this.AdvancedUpdatePanel.Size = new System.Drawing.Size(447, 208);
        	this.AdvancedUpdatePanel.TabIndex = 10;
        	this.AdvancedUpdatePanel.Visible = false;
        	// 
        	// OptimizeLabel
        	// 
        	this.OptimizeLabel.Location = new System.Drawing.Point(25, 32);
        	this.OptimizeLabel.Name = "OptimizeLabel";
        	this.OptimizeLabel.Size = new System.Drawing.Size(410, 33);
        	this.OptimizeLabel.TabIndex = 8;
        	this.OptimizeLabel.Text = "If this box is unchecked, Contoso Software Update will always download files r" +
	"egardless of optimization checks.";
        	// 
        	// OptimizeCheckBox
        	// 
        	this.OptimizeCheckBox.AutoSize = true;
        	this.OptimizeCheckBox.Location = new System.Drawing.Point(8, 16);
        	this.OptimizeCheckBox.Name = "OptimizeCheckBox";
        	this.OptimizeCheckBox.Size = new System.Drawing.Size(283, 17);
        	this.OptimizeCheckBox.TabIndex = 1;
        	this.OptimizeCheckBox.Text = "Optimize selection of files to download. (Recommened)";
        	this.OptimizeCheckBox.UseVisualStyleBackColor = true;
        	// 
        	// label1
        	// 
        	this.label1.Location = new System.Drawing.Point(25, 89);
        	this.label1.Name = "label1";
        	this.label1.Size = new System.Drawing.Size(410, 33);
        	this.label1.TabIndex = 9;
        	this.label1.Text = "If this box is unchecked, Contoso Software Update will delete all files downlo" +
	"aded after each run";
        	// 
        	// SaveCheckBox
        	// 
        	this.SaveCheckBox.AutoSize = true;
        	this.SaveCheckBox.Location = new System.Drawing.Point(8, 73);
        	this.SaveCheckBox.Name = "SaveCheckBox";
        	this.SaveCheckBox.Size = new System.Drawing.Size(322, 17);
        	this.SaveCheckBox.TabIndex = 2;
        	this.SaveCheckBox.Text = "Save downloaded files for later use if needed. (Recommended)";
        	this.SaveCheckBox.UseVisualStyleBackColor = true;
        	// 
        	// DeleteDownloadsButton
        	// 
        	this.DeleteDownloadsButton.Location = new System.Drawing.Point(255, 171);
        	this.DeleteDownloadsButton.Name = "DeleteDownloadsButton";
        	this.DeleteDownloadsButton.Size = new System.Drawing.Size(147, 23);
        	this.DeleteDownloadsButton.TabIndex = 4;
        	this.DeleteDownloadsButton.Text = "Delete Saved Downloads";
        	this.DeleteDownloadsButton.UseVisualStyleBackColor = true;
        	// 
        	// DeleteDownloadsLabel
        	// 
        	this.DeleteDownloadsLabel.Location = new System.Drawing.Point(5, 178);
        	this.DeleteDownloadsLabel.Name = "DeleteDownloadsLabel";
        	this.DeleteDownloadsLabel.Size = new System.Drawing.Size(239, 27);
        	this.DeleteDownloadsLabel.TabIndex = 6;
        	this.DeleteDownloadsLabel.Text = "Clear out all download files to redownload all files.";
        	// 
        	// ViewDownloadsButton
        	// 
        	this.ViewDownloadsButton.Location = new System.Drawing.Point(255, 137);
        	this.ViewDownloadsButton.Name = "ViewDownloadsButton";
        	this.ViewDownloadsButton.Size = new System.Drawing.Size(147, 23);
        	this.ViewDownloadsButton.TabIndex = 3;
        	this.ViewDownloadsButton.Text = "View Saved Downloads";
        	this.ViewDownloadsButton.UseVisualStyleBackColor = true;
        	// 
        	// ViewDownloadsLabel
        	// 
        	this.ViewDownloadsLabel.Location = new System.Drawing.Point(5, 142);
        	this.ViewDownloadsLabel.Name = "ViewDownloadsLabel";
        	this.ViewDownloadsLabel.Size = new System.Drawing.Size(248, 29);
        	this.ViewDownloadsLabel.TabIndex = 5;
        	this.ViewDownloadsLabel.Text = "Open Windows Explorer to view saved downloads.";
        	// 
        	// UpdatesLabel
        	// 
        	this.UpdatesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.UpdatesLabel.Location = new System.Drawing.Point(18, 16);
        	this.UpdatesLabel.Name = "UpdatesLabel";
        	this.UpdatesLabel.Size = new System.Drawing.Size(447, 29);
        	this.UpdatesLabel.TabIndex = 0;
        	this.UpdatesLabel.Text = "When downloading updates they are stored locally on your machine.  Select how you" +
	" want these downloaded files to be handled.";
        	// 
        	// SettingsForm
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.AutoSize = true;
        	this.BackColor = System.Drawing.Color.White;
        	this.ClientSize = new System.Drawing.Size(530, 459);
        	this.ControlBox = false;
        	this.Controls.Add(this.SettingsTabControl);
        	this.Controls.Add(this.TitleBottomLine);
        	this.Controls.Add(this.PageTitleLabel);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        	this.MaximizeBox = false;
        	this.MaximumSize = new System.Drawing.Size(530, 459);
        	this.MinimizeBox = false;
        	this.Name = "SettingsForm";
        	this.ShowIcon = false;
        	this.ShowInTaskbar = false;
        	this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        	this.Text = "Form1";
        	this.Activated += new System.EventHandler(this.SettingsForm_Activated);
        	this.Load += new System.EventHandler(this.SettingsForm_Load);
        	this.SettingsTabControl.ResumeLayout(false);
        	this.RegistrationTab.ResumeLayout(false);
        	this.RegistrationTab.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
        	this.NewKeycodeTab.ResumeLayout(false);
        	this.NewKeycodeTab.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
        	this.SourceTab.ResumeLayout(false);
        	this.SourceTab.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
        	this.AdvancedSourcePanel.ResumeLayout(false);
        	this.AdvancedSourcePanel.PerformLayout();
        	this.ConnectionTab.ResumeLayout(false);
        	this.ConnectionTab.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
        	this.UpdatesTab.ResumeLayout(false);
        	this.UpdatesTab.PerformLayout();
        	this.AdvancedUpdatePanel.ResumeLayout(false);
        	this.AdvancedUpdatePanel.PerformLayout();
        	this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label TitleBottomLine;
		private System.Windows.Forms.Label PageTitleLabel;
        private System.Windows.Forms.TabControl SettingsTabControl;
        private System.Windows.Forms.TabPage RegistrationTab;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Button ChangeEmailButton;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox RegisteredEmailTextBox;
        private System.Windows.Forms.Label RegistrationDescription;
        private System.Windows.Forms.TabPage NewKeycodeTab;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Button ChangeKeycodeButton;
        private System.Windows.Forms.Label CurrentKeycodeLabel;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox ChangeKeycodeTextBox;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TabPage SourceTab;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Button CancelSettingsButton;
        private System.Windows.Forms.Panel AdvancedSourcePanel;
        private System.Windows.Forms.LinkLabel PatchSourceLink;
        private System.Windows.Forms.LinkLabel RateSourceLink;
        private System.Windows.Forms.LinkLabel CoreSourceLink;
        private System.Windows.Forms.TextBox RateSourceText;
        private System.Windows.Forms.TextBox PatchSourceText;
        private System.Windows.Forms.TextBox CoreSourceText;
        private System.Windows.Forms.Label RateSourceLabel;
        private System.Windows.Forms.Label PatchSourceLabel;
        private System.Windows.Forms.Label CoreSourceLabel;
        private System.Windows.Forms.Button SaveSourceButton;
        private System.Windows.Forms.LinkLabel AdvancedSourceLabel;
        private System.Windows.Forms.RadioButton LANSource;
        private System.Windows.Forms.Label SourceDescription;
        private System.Windows.Forms.RadioButton CDSource;
        private System.Windows.Forms.RadioButton InternetSource;
        private System.Windows.Forms.TabPage ConnectionTab;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button SaveConnectionButton;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Button ConnectionTestButton;
        private System.Windows.Forms.TextBox ProxyPasswordText;
        private System.Windows.Forms.Label ConnectionDescription;
        private System.Windows.Forms.Label ProxyPasswordLabel;
        private System.Windows.Forms.RadioButton UseIESetting;
        private System.Windows.Forms.TextBox ProxyUserIdText;
        private System.Windows.Forms.RadioButton UseCustomSetting;
        private System.Windows.Forms.Label ProxyUserIdLabel;
        private System.Windows.Forms.RadioButton UseNoProxy;
        private System.Windows.Forms.Label ProxyAddressExample;
        private System.Windows.Forms.Label ProxyAddressLabel;
        private System.Windows.Forms.TextBox ProxyAddressText;
        private System.Windows.Forms.TabPage UpdatesTab;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.LinkLabel AdvancedUpdateLink;
        private System.Windows.Forms.Panel AdvancedUpdatePanel;
        private System.Windows.Forms.Label OptimizeLabel;
        private System.Windows.Forms.CheckBox OptimizeCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox SaveCheckBox;
        private System.Windows.Forms.Button DeleteDownloadsButton;
        private System.Windows.Forms.Label DeleteDownloadsLabel;
        private System.Windows.Forms.Button ViewDownloadsButton;
        private System.Windows.Forms.Label ViewDownloadsLabel;
        private System.Windows.Forms.Label UpdatesLabel;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label RegisteredEmailLabel;
    }
}

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    partial class ControlPanelForm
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
            if (disposing && (waitingForm != null))
            {
                waitingForm.Dispose();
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlPanelForm));
			this.NavigationPanel = new System.Windows.Forms.Panel();
			this.CheckedUpdatesPanel = new System.Windows.Forms.Panel();
			this.RateColorPicture = new System.Windows.Forms.PictureBox();
			this.PatchColorPicture = new System.Windows.Forms.PictureBox();
			this.ApplicationColorPicture = new System.Windows.Forms.PictureBox();
			this.ApplicationStatusPicture = new System.Windows.Forms.PictureBox();
			this.PatchStatusPicture = new System.Windows.Forms.PictureBox();
			this.RateStatusPicture = new System.Windows.Forms.PictureBox();
			this.TechnicalSupportLabel = new System.Windows.Forms.Label();
			this.CloseButton = new System.Windows.Forms.Button();
			this.EddiePicture = new System.Windows.Forms.PictureBox();
			this.QuestionsButton = new System.Windows.Forms.Button();
			this.CheckForUpdatesButton = new System.Windows.Forms.Button();
			this.SettingsButton = new System.Windows.Forms.Button();
			this.InvisibleMenuStrip = new System.Windows.Forms.MenuStrip();
			this.panel1 = new System.Windows.Forms.Panel();
			this.HoverHelp = new System.Windows.Forms.ToolTip(this.components);
			this.NavigationPanel.SuspendLayout();
			this.CheckedUpdatesPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RateColorPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PatchColorPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ApplicationColorPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ApplicationStatusPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PatchStatusPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RateStatusPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EddiePicture)).BeginInit();
			this.SuspendLayout();
			// 
			// NavigationPanel
			// 
			this.NavigationPanel.BackColor = System.Drawing.Color.White;
			this.NavigationPanel.Controls.Add(this.CheckedUpdatesPanel);
			this.NavigationPanel.Controls.Add(this.TechnicalSupportLabel);
			this.NavigationPanel.Controls.Add(this.CloseButton);
			this.NavigationPanel.Controls.Add(this.EddiePicture);
			this.NavigationPanel.Controls.Add(this.QuestionsButton);
			this.NavigationPanel.Controls.Add(this.CheckForUpdatesButton);
			this.NavigationPanel.Controls.Add(this.SettingsButton);
			this.NavigationPanel.Controls.Add(this.InvisibleMenuStrip);
			this.NavigationPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.NavigationPanel.Location = new System.Drawing.Point(0, 0);
			this.NavigationPanel.Margin = new System.Windows.Forms.Padding(0);
			this.NavigationPanel.Name = "NavigationPanel";
			this.NavigationPanel.Size = new System.Drawing.Size(175, 464);
			this.NavigationPanel.TabIndex = 4;
			// 
			// CheckedUpdatesPanel
			// 
			this.CheckedUpdatesPanel.Controls.Add(this.RateColorPicture);
			this.CheckedUpdatesPanel.Controls.Add(this.PatchColorPicture);
			this.CheckedUpdatesPanel.Controls.Add(this.ApplicationColorPicture);
			this.CheckedUpdatesPanel.Controls.Add(this.ApplicationStatusPicture);
			this.CheckedUpdatesPanel.Controls.Add(this.PatchStatusPicture);
			this.CheckedUpdatesPanel.Controls.Add(this.RateStatusPicture);
			this.CheckedUpdatesPanel.Location = new System.Drawing.Point(32, 418);
			this.CheckedUpdatesPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.CheckedUpdatesPanel.Name = "CheckedUpdatesPanel";
			this.CheckedUpdatesPanel.Size = new System.Drawing.Size(111, 33);
			this.CheckedUpdatesPanel.TabIndex = 20;
			this.HoverHelp.SetToolTip(this.CheckedUpdatesPanel, "Click icons to get information on update source locations.");
			this.CheckedUpdatesPanel.Click += new System.EventHandler(this.ApplicationStatusPicture_Click);
			// 
			// RateColorPicture
			// 
			this.RateColorPicture.BackColor = System.Drawing.Color.Gray;
			this.RateColorPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.RateColorPicture.Location = new System.Drawing.Point(87, 17);
			this.RateColorPicture.Name = "RateColorPicture";
			this.RateColorPicture.Size = new System.Drawing.Size(10, 10);
			this.RateColorPicture.TabIndex = 11;
			this.RateColorPicture.TabStop = false;
			this.RateColorPicture.Click += new System.EventHandler(this.ApplicationStatusPicture_Click);
			// 
			// PatchColorPicture
			// 
			this.PatchColorPicture.BackColor = System.Drawing.Color.Gray;
			this.PatchColorPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PatchColorPicture.Location = new System.Drawing.Point(59, 17);
			this.PatchColorPicture.Name = "PatchColorPicture";
			this.PatchColorPicture.Size = new System.Drawing.Size(10, 10);
			this.PatchColorPicture.TabIndex = 10;
			this.PatchColorPicture.TabStop = false;
			this.PatchColorPicture.Click += new System.EventHandler(this.ApplicationStatusPicture_Click);
			// 
			// ApplicationColorPicture
			// 
			this.ApplicationColorPicture.BackColor = System.Drawing.Color.Gray;
			this.ApplicationColorPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ApplicationColorPicture.Location = new System.Drawing.Point(29, 17);
			this.ApplicationColorPicture.Name = "ApplicationColorPicture";
			this.ApplicationColorPicture.Size = new System.Drawing.Size(10, 10);
			this.ApplicationColorPicture.TabIndex = 9;
			this.ApplicationColorPicture.TabStop = false;
			this.ApplicationColorPicture.Click += new System.EventHandler(this.ApplicationStatusPicture_Click);
			// 
			// ApplicationStatusPicture
			// 
			this.ApplicationStatusPicture.BackColor = System.Drawing.Color.Transparent;
			this.ApplicationStatusPicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ApplicationStatusPicture.Image = ((System.Drawing.Image)(resources.GetObject("ApplicationStatusPicture.Image")));
			this.ApplicationStatusPicture.Location = new System.Drawing.Point(13, 3);
			this.ApplicationStatusPicture.Name = "ApplicationStatusPicture";
			this.ApplicationStatusPicture.Size = new System.Drawing.Size(22, 20);
			this.ApplicationStatusPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.ApplicationStatusPicture.TabIndex = 6;
			this.ApplicationStatusPicture.TabStop = false;
			this.HoverHelp.SetToolTip(this.ApplicationStatusPicture, "Click icons to get information on update source locations.");
			this.ApplicationStatusPicture.Click += new System.EventHandler(this.ApplicationStatusPicture_Click);
			// 
			// PatchStatusPicture
			// 
			this.PatchStatusPicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PatchStatusPicture.Image = ((System.Drawing.Image)(resources.GetObject("PatchStatusPicture.Image")));
			this.PatchStatusPicture.Location = new System.Drawing.Point(43, 3);
			this.PatchStatusPicture.Name = "PatchStatusPicture";
			this.PatchStatusPicture.Size = new System.Drawing.Size(22, 20);
			this.PatchStatusPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PatchStatusPicture.TabIndex = 8;
			this.PatchStatusPicture.TabStop = false;
			this.HoverHelp.SetToolTip(this.PatchStatusPicture, "Click icons to get information on update source locations.");
			this.PatchStatusPicture.Click += new System.EventHandler(this.ApplicationStatusPicture_Click);
			// 
			// RateStatusPicture
			// 
			this.RateStatusPicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RateStatusPicture.Image = ((System.Drawing.Image)(resources.GetObject("RateStatusPicture.Image")));
			this.RateStatusPicture.Location = new System.Drawing.Point(73, 3);
			this.RateStatusPicture.Name = "RateStatusPicture";
			this.RateStatusPicture.Size = new System.Drawing.Size(22, 20);
			this.RateStatusPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.RateStatusPicture.TabIndex = 7;
			this.RateStatusPicture.TabStop = false;
			this.HoverHelp.SetToolTip(this.RateStatusPicture, "Click icons to get information on update source locations.");
			this.RateStatusPicture.Click += new System.EventHandler(this.ApplicationStatusPicture_Click);
			// 
			// TechnicalSupportLabel
			// 
			this.TechnicalSupportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TechnicalSupportLabel.ForeColor = System.Drawing.Color.DarkGray;
			this.TechnicalSupportLabel.Location = new System.Drawing.Point(17, 388);
			this.TechnicalSupportLabel.Name = "TechnicalSupportLabel";
			this.TechnicalSupportLabel.Size = new System.Drawing.Size(145, 30);
			this.TechnicalSupportLabel.TabIndex = 19;
			this.TechnicalSupportLabel.Text = "Technical Support\r\n800.555.0100";
			this.TechnicalSupportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CloseButton
			// 
			this.CloseButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.CloseButton.FlatAppearance.BorderSize = 0;
			this.CloseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CloseButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(207)))));
			this.CloseButton.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.ClosePreviewTELTABEX;
			this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CloseButton.Location = new System.Drawing.Point(20, 173);
			this.CloseButton.Margin = new System.Windows.Forms.Padding(0);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(134, 31);
			this.CloseButton.TabIndex = 18;
			this.CloseButton.Text = " Close";
			this.CloseButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CloseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// EddiePicture
			// 
			this.EddiePicture.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.color_logo;
			this.EddiePicture.Location = new System.Drawing.Point(12, 12);
			this.EddiePicture.Name = "EddiePicture";
			this.EddiePicture.Size = new System.Drawing.Size(150, 46);
			this.EddiePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.EddiePicture.TabIndex = 15;
			this.EddiePicture.TabStop = false;
			// 
			// QuestionsButton
			// 
			this.QuestionsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.QuestionsButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.QuestionsButton.FlatAppearance.BorderSize = 0;
			this.QuestionsButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.QuestionsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.QuestionsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QuestionsButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(207)))));
			this.QuestionsButton.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.help_small;
			this.QuestionsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.QuestionsButton.Location = new System.Drawing.Point(20, 142);
			this.QuestionsButton.Margin = new System.Windows.Forms.Padding(0);
			this.QuestionsButton.Name = "QuestionsButton";
			this.QuestionsButton.Size = new System.Drawing.Size(134, 31);
			this.QuestionsButton.TabIndex = 17;
			this.QuestionsButton.Text = "Questions/Help";
			this.QuestionsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.QuestionsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.QuestionsButton.UseVisualStyleBackColor = true;
			this.QuestionsButton.Click += new System.EventHandler(this.QuestionsButton_Click);
			// 
			// CheckForUpdatesButton
			// 
			this.CheckForUpdatesButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CheckForUpdatesButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.CheckForUpdatesButton.FlatAppearance.BorderSize = 0;
			this.CheckForUpdatesButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.CheckForUpdatesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CheckForUpdatesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CheckForUpdatesButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(207)))));
			this.CheckForUpdatesButton.Image = ((System.Drawing.Image)(resources.GetObject("CheckForUpdatesButton.Image")));
			this.CheckForUpdatesButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.CheckForUpdatesButton.Location = new System.Drawing.Point(20, 80);
			this.CheckForUpdatesButton.Margin = new System.Windows.Forms.Padding(0);
			this.CheckForUpdatesButton.Name = "CheckForUpdatesButton";
			this.CheckForUpdatesButton.Size = new System.Drawing.Size(134, 31);
			this.CheckForUpdatesButton.TabIndex = 14;
			this.CheckForUpdatesButton.Text = "Check For Updates";
			this.CheckForUpdatesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CheckForUpdatesButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.CheckForUpdatesButton.UseVisualStyleBackColor = true;
			this.CheckForUpdatesButton.Click += new System.EventHandler(this.CheckForUpdatesButton_Click);
			// 
			// SettingsButton
			// 
			this.SettingsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SettingsButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.SettingsButton.FlatAppearance.BorderSize = 0;
			this.SettingsButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.SettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SettingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SettingsButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(207)))));
			this.SettingsButton.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.Options_small;
			this.SettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.SettingsButton.Location = new System.Drawing.Point(20, 111);
			this.SettingsButton.Margin = new System.Windows.Forms.Padding(0);
			this.SettingsButton.Name = "SettingsButton";
			this.SettingsButton.Size = new System.Drawing.Size(134, 31);
			this.SettingsButton.TabIndex = 16;
			this.SettingsButton.Text = "Change Settings";
			this.SettingsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.SettingsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.SettingsButton.UseVisualStyleBackColor = true;
			this.SettingsButton.Click += new System.EventHandler(this.SettingsButton_Click);
			// 
			// InvisibleMenuStrip
			// 
			this.InvisibleMenuStrip.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.InvisibleMenuStrip.AutoSize = false;
			this.InvisibleMenuStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.InvisibleMenuStrip.Enabled = false;
			this.InvisibleMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.InvisibleMenuStrip.Location = new System.Drawing.Point(93, 329);
			this.InvisibleMenuStrip.Name = "InvisibleMenuStrip";
			this.InvisibleMenuStrip.Padding = new System.Windows.Forms.Padding(0);
			this.InvisibleMenuStrip.Size = new System.Drawing.Size(1, 1);
			this.InvisibleMenuStrip.Stretch = false;
			this.InvisibleMenuStrip.TabIndex = 21;
			this.InvisibleMenuStrip.Text = "InvisibleMenuStrip";
			this.InvisibleMenuStrip.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(710, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(0, 464);
			this.panel1.TabIndex = 8;
			// 
			// ControlPanelForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(710, 464);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.NavigationPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.InvisibleMenuStrip;
			this.MaximizeBox = false;
			this.Name = "ControlPanelForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Contoso Software Update";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ControlPanelForm_FormClosing);
			this.Load += new System.EventHandler(this.ControlPanel_Load);
			this.Shown += new System.EventHandler(this.ControlPanel_Shown);
			this.NavigationPanel.ResumeLayout(false);
			this.CheckedUpdatesPanel.ResumeLayout(false);
			this.CheckedUpdatesPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RateColorPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PatchColorPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ApplicationColorPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ApplicationStatusPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PatchStatusPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RateStatusPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EddiePicture)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.Panel NavigationPanel;
        private System.Windows.Forms.Panel CheckedUpdatesPanel;
        private System.Windows.Forms.PictureBox RateColorPicture;
        private System.Windows.Forms.PictureBox PatchColorPicture;
        private System.Windows.Forms.PictureBox ApplicationColorPicture;
        private System.Windows.Forms.PictureBox ApplicationStatusPicture;
        private System.Windows.Forms.PictureBox PatchStatusPicture;
        private System.Windows.Forms.PictureBox RateStatusPicture;
        private System.Windows.Forms.Label TechnicalSupportLabel;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.PictureBox EddiePicture;
        private System.Windows.Forms.Button QuestionsButton;
        private System.Windows.Forms.Button CheckForUpdatesButton;
        private System.Windows.Forms.Button SettingsButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip InvisibleMenuStrip;
        private System.Windows.Forms.ToolTip HoverHelp;

    }
}

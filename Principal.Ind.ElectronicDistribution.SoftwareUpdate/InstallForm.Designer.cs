namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    partial class InstallForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label PageTitleLabel;
        private System.Windows.Forms.Label TitleBottomLine;
        private System.Windows.Forms.Label FooterTopLine;
        private System.Windows.Forms.Label TELTABEXLabel;
        private System.Windows.Forms.Label InstallingLabel;
        private System.Windows.Forms.ProgressBar InstallProgressBar;
        private System.Windows.Forms.Label ApplicationStatusLabel;
        private System.Windows.Forms.TextBox InstallProgressTextBox;
        private System.Windows.Forms.Button CancelInstallButton;
        private System.ComponentModel.BackgroundWorker InstallWorker;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PageTitleLabel = new System.Windows.Forms.Label();
            this.TitleBottomLine = new System.Windows.Forms.Label();
            this.FooterTopLine = new System.Windows.Forms.Label();
            this.TELTABEXLabel = new System.Windows.Forms.Label();
            this.InstallingLabel = new System.Windows.Forms.Label();
            this.InstallProgressBar = new System.Windows.Forms.ProgressBar();
            this.ApplicationStatusLabel = new System.Windows.Forms.Label();
            this.InstallProgressTextBox = new System.Windows.Forms.TextBox();
            this.CancelInstallButton = new System.Windows.Forms.Button();
            this.InstallWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // PageTitleLabel
            // 
            this.PageTitleLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PageTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.PageTitleLabel.ForeColor = System.Drawing.Color.FromArgb(0, 118, 207);
            this.PageTitleLabel.Image = Properties.Resources.Setup_Install;
            this.PageTitleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PageTitleLabel.Name = "PageTitleLabel";
            this.PageTitleLabel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.PageTitleLabel.Size = new System.Drawing.Size(530, 54);
            this.PageTitleLabel.Text = "Installing Software Applications and Updates";
            this.PageTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TitleBottomLine
            // 
            this.TitleBottomLine.BackColor = System.Drawing.Color.LightGray;
            this.TitleBottomLine.Location = new System.Drawing.Point(0, 55);
            this.TitleBottomLine.Name = "TitleBottomLine";
            this.TitleBottomLine.Size = new System.Drawing.Size(535, 1);
            // 
            // FooterTopLine
            // 
            this.FooterTopLine.BackColor = System.Drawing.Color.LightGray;
            this.FooterTopLine.Location = new System.Drawing.Point(200, 408);
            this.FooterTopLine.Name = "FooterTopLine";
            this.FooterTopLine.Size = new System.Drawing.Size(335, 1);
            // 
            // TELTABEXLabel
            // 
            this.TELTABEXLabel.AutoSize = true;
            this.TELTABEXLabel.ForeColor = System.Drawing.Color.DarkGray;
            this.TELTABEXLabel.Location = new System.Drawing.Point(12, 401);
            this.TELTABEXLabel.Name = "TELTABEXLabel";
            this.TELTABEXLabel.Text = "Contoso Sales Tools";
            // 
            // InstallingLabel
            // 
            this.InstallingLabel.AutoSize = true;
            this.InstallingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.InstallingLabel.ForeColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.InstallingLabel.Location = new System.Drawing.Point(15, 71);
            this.InstallingLabel.Name = "InstallingLabel";
            this.InstallingLabel.Text = "Selected items are now being installed . . .";
            // 
            // InstallProgressBar
            // 
            this.InstallProgressBar.Location = new System.Drawing.Point(18, 96);
            this.InstallProgressBar.Name = "InstallProgressBar";
            this.InstallProgressBar.Size = new System.Drawing.Size(498, 23);
            // 
            // ApplicationStatusLabel
            // 
            this.ApplicationStatusLabel.Location = new System.Drawing.Point(15, 130);
            this.ApplicationStatusLabel.Name = "ApplicationStatusLabel";
            this.ApplicationStatusLabel.Size = new System.Drawing.Size(500, 40);
            // 
            // InstallProgressTextBox
            // 
            this.InstallProgressTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.InstallProgressTextBox.Location = new System.Drawing.Point(18, 175);
            this.InstallProgressTextBox.Multiline = true;
            this.InstallProgressTextBox.Name = "InstallProgressTextBox";
            this.InstallProgressTextBox.ReadOnly = true;
            this.InstallProgressTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.InstallProgressTextBox.Size = new System.Drawing.Size(498, 207);
            this.InstallProgressTextBox.TabStop = false;
            // 
            // CancelInstallButton
            // 
            this.CancelInstallButton.Location = new System.Drawing.Point(442, 424);
            this.CancelInstallButton.Name = "CancelInstallButton";
            this.CancelInstallButton.Size = new System.Drawing.Size(74, 23);
            this.CancelInstallButton.TabIndex = 0;
            this.CancelInstallButton.Text = "Cancel";
            this.CancelInstallButton.UseVisualStyleBackColor = true;
            this.CancelInstallButton.Click += new System.EventHandler(this.CancelInstallButton_Click);
            // 
            // InstallWorker
            // 
            this.InstallWorker.WorkerReportsProgress = true;
            this.InstallWorker.WorkerSupportsCancellation = true;
            this.InstallWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.InstallWorker_DoWork);
            this.InstallWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.InstallWorker_ProgressChanged);
            this.InstallWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.InstallWorker_RunWorkerCompleted);
            // 
            // InstallForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(530, 459);
            this.ControlBox = false;
            this.Controls.Add(this.CancelInstallButton);
            this.Controls.Add(this.InstallProgressTextBox);
            this.Controls.Add(this.ApplicationStatusLabel);
            this.Controls.Add(this.InstallProgressBar);
            this.Controls.Add(this.InstallingLabel);
            this.Controls.Add(this.FooterTopLine);
            this.Controls.Add(this.TitleBottomLine);
            this.Controls.Add(this.TELTABEXLabel);
            this.Controls.Add(this.PageTitleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(530, 459);
            this.Name = "InstallForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.InstallForm_Load);
            this.Shown += new System.EventHandler(this.InstallForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

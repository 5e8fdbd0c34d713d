namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    partial class DownloadForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label FooterTopLine;
        private System.Windows.Forms.Label TitleBottomLine;
        private System.Windows.Forms.Label TELTABEXLabel;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.Label PageTitleLabel;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label EstimatedDownloadTimeLabel;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label DownloadSpeedLabel;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ProgressBar DownloadProgressBar;
        private System.Windows.Forms.TextBox DownloadProgressTextBox;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Button BackButton;
        private System.ComponentModel.BackgroundWorker DownloadWorker;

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
            this.FooterTopLine = new System.Windows.Forms.Label();
            this.TitleBottomLine = new System.Windows.Forms.Label();
            this.TELTABEXLabel = new System.Windows.Forms.Label();
            this.NextButton = new System.Windows.Forms.Button();
            this.PageTitleLabel = new System.Windows.Forms.Label();
            this.CancelButton = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.EstimatedDownloadTimeLabel = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.DownloadSpeedLabel = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.DownloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.DownloadProgressTextBox = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.BackButton = new System.Windows.Forms.Button();
            this.DownloadWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // FooterTopLine
            // 
            this.FooterTopLine.BackColor = System.Drawing.Color.LightGray;
            this.FooterTopLine.Location = new System.Drawing.Point(200, 408);
            this.FooterTopLine.Name = "FooterTopLine";
            this.FooterTopLine.Size = new System.Drawing.Size(335, 1);
            this.FooterTopLine.TabIndex = 38;
            // 
            // TitleBottomLine
            // 
            this.TitleBottomLine.BackColor = System.Drawing.Color.LightGray;
            this.TitleBottomLine.Location = new System.Drawing.Point(0, 55);
            this.TitleBottomLine.Name = "TitleBottomLine";
            this.TitleBottomLine.Size = new System.Drawing.Size(535, 1);
            this.TitleBottomLine.TabIndex = 37;
            // 
            // TELTABEXLabel
            // 
            this.TELTABEXLabel.AutoSize = true;
            this.TELTABEXLabel.ForeColor = System.Drawing.Color.DarkGray;
            this.TELTABEXLabel.Location = new System.Drawing.Point(12, 401);
            this.TELTABEXLabel.Name = "TELTABEXLabel";
            this.TELTABEXLabel.Size = new System.Drawing.Size(173, 13);
            this.TELTABEXLabel.TabIndex = 36;
            this.TELTABEXLabel.Text = "Contoso Sales Tools";
            // 
            // NextButton
            // 
            this.NextButton.Enabled = false;
            this.NextButton.Location = new System.Drawing.Point(360, 424);
            this.NextButton.Margin = new System.Windows.Forms.Padding(3, 10, 10, 5);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(74, 23);
            this.NextButton.TabIndex = 1;
            this.NextButton.Text = "Next";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // PageTitleLabel
            // 
            this.PageTitleLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PageTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageTitleLabel.ForeColor = System.Drawing.Color.FromArgb(0, 118, 207);
            this.PageTitleLabel.Image = Properties.Resources.Network_Internet;
            this.PageTitleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PageTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.PageTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PageTitleLabel.Name = "PageTitleLabel";
            this.PageTitleLabel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.PageTitleLabel.Size = new System.Drawing.Size(530, 54);
            this.PageTitleLabel.TabIndex = 35;
            this.PageTitleLabel.Text = "Software Applications and Updates";
            this.PageTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(442, 424);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(3, 10, 5, 5);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(74, 23);
            this.CancelButton.TabIndex = 2;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(15, 153);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(497, 28);
            this.label48.TabIndex = 47;
            this.label48.Text = "Download time may vary based on your connection speed, programs that are currently open on your system, and website traffic";
            // 
            // EstimatedDownloadTimeLabel
            // 
            this.EstimatedDownloadTimeLabel.AutoSize = true;
            this.EstimatedDownloadTimeLabel.Location = new System.Drawing.Point(153, 130);
            this.EstimatedDownloadTimeLabel.Name = "EstimatedDownloadTimeLabel";
            this.EstimatedDownloadTimeLabel.Size = new System.Drawing.Size(0, 13);
            this.EstimatedDownloadTimeLabel.TabIndex = 46;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(15, 130);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(133, 13);
            this.label40.TabIndex = 45;
            this.label40.Text = "Estimated Download Time:";
            // 
            // DownloadSpeedLabel
            // 
            this.DownloadSpeedLabel.AutoSize = true;
            this.DownloadSpeedLabel.Location = new System.Drawing.Point(418, 130);
            this.DownloadSpeedLabel.Name = "DownloadSpeedLabel";
            this.DownloadSpeedLabel.Size = new System.Drawing.Size(0, 13);
            this.DownloadSpeedLabel.TabIndex = 44;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(330, 130);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(92, 13);
            this.label42.TabIndex = 43;
            this.label42.Text = "Download Speed:";
            // 
            // DownloadProgressBar
            // 
            this.DownloadProgressBar.Location = new System.Drawing.Point(18, 96);
            this.DownloadProgressBar.Name = "DownloadProgressBar";
            this.DownloadProgressBar.Size = new System.Drawing.Size(498, 23);
            this.DownloadProgressBar.TabIndex = 42;
            // 
            // DownloadProgressTextBox
            // 
            this.DownloadProgressTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.DownloadProgressTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DownloadProgressTextBox.Location = new System.Drawing.Point(18, 190);
            this.DownloadProgressTextBox.Multiline = true;
            this.DownloadProgressTextBox.Name = "DownloadProgressTextBox";
            this.DownloadProgressTextBox.ReadOnly = true;
            this.DownloadProgressTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.DownloadProgressTextBox.Size = new System.Drawing.Size(498, 192);
            this.DownloadProgressTextBox.TabIndex = 0;
            this.DownloadProgressTextBox.TabStop = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.label43.Location = new System.Drawing.Point(15, 71);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(270, 13);
            this.label43.TabIndex = 40;
            this.label43.Text = "Selected items are now being downloaded . . .";
            // 
            // BackButton
            // 
            this.BackButton.Enabled = false;
            this.BackButton.Location = new System.Drawing.Point(278, 424);
            this.BackButton.Margin = new System.Windows.Forms.Padding(3, 10, 5, 5);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(74, 23);
            this.BackButton.TabIndex = 3;
            this.BackButton.Text = "Back";
            this.BackButton.UseVisualStyleBackColor = true;
            // 
            // DownloadWorker
            // 
            this.DownloadWorker.WorkerReportsProgress = true;
            this.DownloadWorker.WorkerSupportsCancellation = true;
            this.DownloadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DownloadWorker_DoWork);
            this.DownloadWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DownloadWorker_ProgressChanged);
            this.DownloadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DownloadWorker_RunWorkerCompleted);
            // 
            // DownloadForm
            // 
            this.AcceptButton = this.NextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(530, 459);
            this.ControlBox = false;
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.EstimatedDownloadTimeLabel);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.DownloadSpeedLabel);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.DownloadProgressBar);
            this.Controls.Add(this.DownloadProgressTextBox);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.FooterTopLine);
            this.Controls.Add(this.TitleBottomLine);
            this.Controls.Add(this.TELTABEXLabel);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.PageTitleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(530, 459);
            this.MinimizeBox = false;
            this.Name = "DownloadForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Form1";
            this.Activated += new System.EventHandler(this.DownloadForm_Shown);
            this.Load += new System.EventHandler(this.DownloadForm_Load);
            this.Shown += new System.EventHandler(this.DownloadForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

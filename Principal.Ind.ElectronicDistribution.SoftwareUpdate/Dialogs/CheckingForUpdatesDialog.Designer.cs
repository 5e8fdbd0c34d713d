namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs
{
    partial class CheckingForUpdatesDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label WaitLabel;
        private System.Windows.Forms.ProgressBar WaitProgressBar;
        private System.Windows.Forms.Button CancelCheckButton;
        private System.ComponentModel.BackgroundWorker CheckWorker;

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
            this.WaitLabel = new System.Windows.Forms.Label();
            this.WaitProgressBar = new System.Windows.Forms.ProgressBar();
            this.CancelCheckButton = new System.Windows.Forms.Button();
            this.CheckWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // WaitLabel
            // 
            this.WaitLabel.Location = new System.Drawing.Point(12, 12);
            this.WaitLabel.Name = "WaitLabel";
            this.WaitLabel.Size = new System.Drawing.Size(316, 20);
            this.WaitLabel.Text = "Checking for updates, please wait . . .";
            // 
            // WaitProgressBar
            // 
            this.WaitProgressBar.Location = new System.Drawing.Point(12, 38);
            this.WaitProgressBar.Name = "WaitProgressBar";
            this.WaitProgressBar.Size = new System.Drawing.Size(316, 18);
            this.WaitProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // CancelCheckButton
            // 
            this.CancelCheckButton.Location = new System.Drawing.Point(254, 66);
            this.CancelCheckButton.Name = "CancelCheckButton";
            this.CancelCheckButton.Size = new System.Drawing.Size(74, 23);
            this.CancelCheckButton.TabIndex = 0;
            this.CancelCheckButton.Text = "Cancel";
            this.CancelCheckButton.UseVisualStyleBackColor = true;
            this.CancelCheckButton.Click += new System.EventHandler(this.CancelCheckButton_Click);
            // 
            // CheckWorker
            // 
            this.CheckWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CheckWorker_DoWork);
            this.CheckWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CheckWorker_RunWorkerCompleted);
            // 
            // CheckingForUpdatesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 100);
            this.ControlBox = false;
            this.Controls.Add(this.CancelCheckButton);
            this.Controls.Add(this.WaitProgressBar);
            this.Controls.Add(this.WaitLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CheckingForUpdatesDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contoso Software Update";
            this.Load += new System.EventHandler(this.CheckingForUpdatesDialog_Load);
            this.Shown += new System.EventHandler(this.CheckingForUpdatesDialog_Shown);
            this.ResumeLayout(false);
        }
    }
}

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs
{
    partial class UpdateSourceInformationDialog
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.PictureBox ApplicationColorPicture;
        private System.Windows.Forms.Label ApplicationTitleLabel;
        public System.Windows.Forms.Label ApplicationStatusText;
        public System.Windows.Forms.PictureBox PatchColorPicture;
        private System.Windows.Forms.Label PatchTitleLabel;
        public System.Windows.Forms.Label PatchStatusText;
        public System.Windows.Forms.PictureBox RateColorPicture;
        private System.Windows.Forms.Label RateTitleLabel;
        public System.Windows.Forms.Label RateStatusText;
        private System.Windows.Forms.Button OkButton;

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
            this.ApplicationColorPicture = new System.Windows.Forms.PictureBox();
            this.ApplicationTitleLabel = new System.Windows.Forms.Label();
            this.ApplicationStatusText = new System.Windows.Forms.Label();
            this.PatchColorPicture = new System.Windows.Forms.PictureBox();
            this.PatchTitleLabel = new System.Windows.Forms.Label();
            this.PatchStatusText = new System.Windows.Forms.Label();
            this.RateColorPicture = new System.Windows.Forms.PictureBox();
            this.RateTitleLabel = new System.Windows.Forms.Label();
            this.RateStatusText = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationColorPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PatchColorPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RateColorPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // ApplicationColorPicture
            // 
            this.ApplicationColorPicture.BackColor = System.Drawing.Color.Gray;
            this.ApplicationColorPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ApplicationColorPicture.Location = new System.Drawing.Point(12, 14);
            this.ApplicationColorPicture.Name = "ApplicationColorPicture";
            this.ApplicationColorPicture.Size = new System.Drawing.Size(10, 10);
            // 
            // ApplicationTitleLabel
            // 
            this.ApplicationTitleLabel.AutoSize = true;
            this.ApplicationTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ApplicationTitleLabel.Location = new System.Drawing.Point(30, 12);
            this.ApplicationTitleLabel.Name = "ApplicationTitleLabel";
            this.ApplicationTitleLabel.Text = "Application Source:";
            // 
            // ApplicationStatusText
            // 
            this.ApplicationStatusText.Location = new System.Drawing.Point(30, 30);
            this.ApplicationStatusText.Name = "ApplicationStatusText";
            this.ApplicationStatusText.Size = new System.Drawing.Size(398, 36);
            // 
            // PatchColorPicture
            // 
            this.PatchColorPicture.BackColor = System.Drawing.Color.Gray;
            this.PatchColorPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PatchColorPicture.Location = new System.Drawing.Point(12, 74);
            this.PatchColorPicture.Name = "PatchColorPicture";
            this.PatchColorPicture.Size = new System.Drawing.Size(10, 10);
            // 
            // PatchTitleLabel
            // 
            this.PatchTitleLabel.AutoSize = true;
            this.PatchTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.PatchTitleLabel.Location = new System.Drawing.Point(30, 72);
            this.PatchTitleLabel.Name = "PatchTitleLabel";
            this.PatchTitleLabel.Text = "Patch Source:";
            // 
            // PatchStatusText
            // 
            this.PatchStatusText.Location = new System.Drawing.Point(30, 90);
            this.PatchStatusText.Name = "PatchStatusText";
            this.PatchStatusText.Size = new System.Drawing.Size(398, 36);
            // 
            // RateColorPicture
            // 
            this.RateColorPicture.BackColor = System.Drawing.Color.Gray;
            this.RateColorPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RateColorPicture.Location = new System.Drawing.Point(12, 134);
            this.RateColorPicture.Name = "RateColorPicture";
            this.RateColorPicture.Size = new System.Drawing.Size(10, 10);
            // 
            // RateTitleLabel
            // 
            this.RateTitleLabel.AutoSize = true;
            this.RateTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.RateTitleLabel.Location = new System.Drawing.Point(30, 132);
            this.RateTitleLabel.Name = "RateTitleLabel";
            this.RateTitleLabel.Text = "Rate Source:";
            // 
            // RateStatusText
            // 
            this.RateStatusText.Location = new System.Drawing.Point(30, 150);
            this.RateStatusText.Name = "RateStatusText";
            this.RateStatusText.Size = new System.Drawing.Size(398, 36);
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(354, 194);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(74, 23);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // UpdateSourceInformationDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(440, 229);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ApplicationColorPicture);
            this.Controls.Add(this.ApplicationTitleLabel);
            this.Controls.Add(this.ApplicationStatusText);
            this.Controls.Add(this.PatchColorPicture);
            this.Controls.Add(this.PatchTitleLabel);
            this.Controls.Add(this.PatchStatusText);
            this.Controls.Add(this.RateColorPicture);
            this.Controls.Add(this.RateTitleLabel);
            this.Controls.Add(this.RateStatusText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateSourceInformationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Source Information";
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationColorPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PatchColorPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RateColorPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

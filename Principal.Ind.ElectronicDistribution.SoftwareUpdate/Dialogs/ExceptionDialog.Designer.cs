namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs
{
    partial class ExceptionDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox ErrorPicture;
        public System.Windows.Forms.Label GeneralErrorLabel;
        public System.Windows.Forms.TextBox DetailErrorTextBox;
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
            this.ErrorPicture = new System.Windows.Forms.PictureBox();
            this.GeneralErrorLabel = new System.Windows.Forms.Label();
            this.DetailErrorTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // ErrorPicture
            // 
            this.ErrorPicture.Image = Properties.Resources.error;
            this.ErrorPicture.Location = new System.Drawing.Point(12, 12);
            this.ErrorPicture.Name = "ErrorPicture";
            this.ErrorPicture.Size = new System.Drawing.Size(32, 32);
            // 
            // GeneralErrorLabel
            // 
            this.GeneralErrorLabel.Location = new System.Drawing.Point(56, 12);
            this.GeneralErrorLabel.Name = "GeneralErrorLabel";
            this.GeneralErrorLabel.Size = new System.Drawing.Size(372, 40);
            // 
            // DetailErrorTextBox
            // 
            this.DetailErrorTextBox.Location = new System.Drawing.Point(12, 58);
            this.DetailErrorTextBox.Multiline = true;
            this.DetailErrorTextBox.Name = "DetailErrorTextBox";
            this.DetailErrorTextBox.ReadOnly = true;
            this.DetailErrorTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DetailErrorTextBox.Size = new System.Drawing.Size(416, 100);
            this.DetailErrorTextBox.TabStop = false;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(354, 168);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(74, 23);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // ExceptionDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(440, 203);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.DetailErrorTextBox);
            this.Controls.Add(this.GeneralErrorLabel);
            this.Controls.Add(this.ErrorPicture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExceptionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contoso Software Update";
            ((System.ComponentModel.ISupportInitialize)(this.ErrorPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    partial class EmailConfirmationForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label PageTitleLabel;
        private System.Windows.Forms.Label TitleBottomLine;
        private System.Windows.Forms.Label FooterTopLine;
        private System.Windows.Forms.Label TELTABEXLabel;
        private System.Windows.Forms.Label DescriptionLabel;
        private System.Windows.Forms.Label EmailLabel;
        private System.Windows.Forms.TextBox EmailTextBox;
        private System.Windows.Forms.Button NextButton;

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
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.EmailLabel = new System.Windows.Forms.Label();
            this.EmailTextBox = new System.Windows.Forms.TextBox();
            this.NextButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PageTitleLabel
            // 
            this.PageTitleLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PageTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.PageTitleLabel.ForeColor = System.Drawing.Color.FromArgb(0, 118, 207);
            this.PageTitleLabel.Image = Properties.Resources.mail;
            this.PageTitleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PageTitleLabel.Name = "PageTitleLabel";
            this.PageTitleLabel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.PageTitleLabel.Size = new System.Drawing.Size(530, 54);
            this.PageTitleLabel.Text = "Confirm Your E-mail Address";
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
            // DescriptionLabel
            // 
            this.DescriptionLabel.Location = new System.Drawing.Point(15, 71);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(500, 60);
            this.DescriptionLabel.Text = "Please confirm that your registered e-mail address is still correct. Change it if needed, then press Next.";
            // 
            // EmailLabel
            // 
            this.EmailLabel.AutoSize = true;
            this.EmailLabel.Location = new System.Drawing.Point(15, 147);
            this.EmailLabel.Name = "EmailLabel";
            this.EmailLabel.Text = "E-mail Address:";
            // 
            // EmailTextBox
            // 
            this.EmailTextBox.Location = new System.Drawing.Point(140, 144);
            this.EmailTextBox.Name = "EmailTextBox";
            this.EmailTextBox.Size = new System.Drawing.Size(260, 20);
            this.EmailTextBox.TabIndex = 0;
            this.EmailTextBox.TextChanged += new System.EventHandler(this.EmailTextBox_TextChanged);
            // 
            // NextButton
            // 
            this.NextButton.Enabled = false;
            this.NextButton.Location = new System.Drawing.Point(442, 424);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(74, 23);
            this.NextButton.TabIndex = 1;
            this.NextButton.Text = "Next";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // EmailConfirmationForm
            // 
            this.AcceptButton = this.NextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(530, 459);
            this.ControlBox = false;
            this.Controls.Add(this.EmailTextBox);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.EmailLabel);
            this.Controls.Add(this.DescriptionLabel);
            this.Controls.Add(this.FooterTopLine);
            this.Controls.Add(this.TitleBottomLine);
            this.Controls.Add(this.TELTABEXLabel);
            this.Controls.Add(this.PageTitleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(530, 459);
            this.Name = "EmailConfirmationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.EmailConfirmationForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

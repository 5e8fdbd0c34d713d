namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    partial class NewKeycodeForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label PageTitleLabel;
        private System.Windows.Forms.Label TitleBottomLine;
        private System.Windows.Forms.Label FooterTopLine;
        private System.Windows.Forms.Label TELTABEXLabel;
        private System.Windows.Forms.Label DescriptionLabel;
        private System.Windows.Forms.Label KeycodeLabel;
        private System.Windows.Forms.TextBox KeycodeTextBox;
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
            this.KeycodeLabel = new System.Windows.Forms.Label();
            this.KeycodeTextBox = new System.Windows.Forms.TextBox();
            this.NextButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PageTitleLabel
            // 
            this.PageTitleLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PageTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.PageTitleLabel.ForeColor = System.Drawing.Color.FromArgb(0, 118, 207);
            this.PageTitleLabel.Image = Properties.Resources.security;
            this.PageTitleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PageTitleLabel.Name = "PageTitleLabel";
            this.PageTitleLabel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.PageTitleLabel.Size = new System.Drawing.Size(530, 54);
            this.PageTitleLabel.Text = "Registration";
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
            this.DescriptionLabel.Text = "Enter the keycode that came with your software. The keycode decides which applications you may install.";
            // 
            // KeycodeLabel
            // 
            this.KeycodeLabel.AutoSize = true;
            this.KeycodeLabel.Location = new System.Drawing.Point(15, 147);
            this.KeycodeLabel.Name = "KeycodeLabel";
            this.KeycodeLabel.Text = "Keycode:";
            // 
            // KeycodeTextBox
            // 
            this.KeycodeTextBox.Location = new System.Drawing.Point(140, 144);
            this.KeycodeTextBox.Name = "KeycodeTextBox";
            this.KeycodeTextBox.Size = new System.Drawing.Size(260, 20);
            this.KeycodeTextBox.TabIndex = 0;
            this.KeycodeTextBox.TextChanged += new System.EventHandler(this.KeycodeTextBox_TextChanged);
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
            // NewKeycodeForm
            // 
            this.AcceptButton = this.NextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(530, 459);
            this.ControlBox = false;
            this.Controls.Add(this.KeycodeTextBox);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.KeycodeLabel);
            this.Controls.Add(this.DescriptionLabel);
            this.Controls.Add(this.FooterTopLine);
            this.Controls.Add(this.TitleBottomLine);
            this.Controls.Add(this.TELTABEXLabel);
            this.Controls.Add(this.PageTitleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(530, 459);
            this.Name = "NewKeycodeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.NewKeycodeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

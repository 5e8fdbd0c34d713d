namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    partial class UpdateForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label PageTitleLabel;
        private System.Windows.Forms.Label TitleBottomLine;
        private System.Windows.Forms.Label FooterTopLine;
        private System.Windows.Forms.Label TELTABEXLabel;
        private System.Windows.Forms.Label UpdatesLabel;
        private System.Windows.Forms.ListView SoftwareListView;
        private System.Windows.Forms.ColumnHeader NameColumn;
        private System.Windows.Forms.ColumnHeader ActionColumn;
        private System.Windows.Forms.ColumnHeader SizeColumn;
        private System.Windows.Forms.CheckBox DownloadOnlyCheckBox;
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
            this.UpdatesLabel = new System.Windows.Forms.Label();
            this.SoftwareListView = new System.Windows.Forms.ListView();
            this.NameColumn = new System.Windows.Forms.ColumnHeader();
            this.ActionColumn = new System.Windows.Forms.ColumnHeader();
            this.SizeColumn = new System.Windows.Forms.ColumnHeader();
            this.DownloadOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.NextButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PageTitleLabel
            // 
            this.PageTitleLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PageTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.PageTitleLabel.ForeColor = System.Drawing.Color.FromArgb(0, 118, 207);
            this.PageTitleLabel.Image = Properties.Resources.Updates;
            this.PageTitleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PageTitleLabel.Name = "PageTitleLabel";
            this.PageTitleLabel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.PageTitleLabel.Size = new System.Drawing.Size(530, 54);
            this.PageTitleLabel.Text = "Software Applications and Updates";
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
            // UpdatesLabel
            // 
            this.UpdatesLabel.Location = new System.Drawing.Point(15, 66);
            this.UpdatesLabel.Name = "UpdatesLabel";
            this.UpdatesLabel.Size = new System.Drawing.Size(500, 50);
            // 
            // SoftwareListView
            // 
            this.SoftwareListView.CheckBoxes = true;
            this.SoftwareListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.NameColumn, this.ActionColumn, this.SizeColumn });
            this.SoftwareListView.FullRowSelect = true;
            this.SoftwareListView.Location = new System.Drawing.Point(18, 120);
            this.SoftwareListView.Name = "SoftwareListView";
            this.SoftwareListView.Size = new System.Drawing.Size(498, 240);
            this.SoftwareListView.TabIndex = 0;
            this.SoftwareListView.View = System.Windows.Forms.View.Details;
            this.SoftwareListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.SoftwareListView_ItemCheck);
            this.SoftwareListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.SoftwareListView_ItemChecked);
            // 
            // NameColumn
            // 
            this.NameColumn.Text = "Application";
            this.NameColumn.Width = 300;
            // 
            // ActionColumn
            // 
            this.ActionColumn.Text = "Action";
            this.ActionColumn.Width = 100;
            // 
            // SizeColumn
            // 
            this.SizeColumn.Text = "Download";
            this.SizeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SizeColumn.Width = 75;
            // 
            // DownloadOnlyCheckBox
            // 
            this.DownloadOnlyCheckBox.AutoSize = true;
            this.DownloadOnlyCheckBox.Location = new System.Drawing.Point(18, 370);
            this.DownloadOnlyCheckBox.Name = "DownloadOnlyCheckBox";
            this.DownloadOnlyCheckBox.TabIndex = 1;
            this.DownloadOnlyCheckBox.Text = "Download only (install later)";
            this.DownloadOnlyCheckBox.UseVisualStyleBackColor = true;
            this.DownloadOnlyCheckBox.CheckedChanged += new System.EventHandler(this.DownloadOnlyCheckBox_CheckedChanged);
            // 
            // NextButton
            // 
            this.NextButton.Enabled = false;
            this.NextButton.Location = new System.Drawing.Point(442, 424);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(74, 23);
            this.NextButton.TabIndex = 2;
            this.NextButton.Text = "Next";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(530, 459);
            this.ControlBox = false;
            this.Controls.Add(this.SoftwareListView);
            this.Controls.Add(this.DownloadOnlyCheckBox);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.UpdatesLabel);
            this.Controls.Add(this.FooterTopLine);
            this.Controls.Add(this.TitleBottomLine);
            this.Controls.Add(this.TELTABEXLabel);
            this.Controls.Add(this.PageTitleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(530, 459);
            this.Name = "UpdateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.UpdateForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

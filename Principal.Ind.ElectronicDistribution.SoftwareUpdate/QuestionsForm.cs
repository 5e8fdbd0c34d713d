/*
 * Shows a help page as an MDI child. One tab gives support contacts and links to release notes and
 * an FAQ. The other tab holds a plain-text report on installed software, pending updates and
 * settings. GetForm reuses an existing child with a matching Name or creates a new one under the
 * given parent. Load removes the border and fills the parent, and Shown then builds the report
 * from the Installer singleton and Settings, with PrintDateString and WritePackageInfo formatting
 * each manifest. The constructor must call InitializeComponent first, because it wires these
 * handlers and sets the Name that GetForm looks up.
 */
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
public class QuestionsForm : Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label TitleBottomLine;
	private System.Windows.Forms.Label PageTitleLabel;
	private System.Windows.Forms.TabControl HelpTabControl;
	private System.Windows.Forms.TabPage SupportTab;
	private System.Windows.Forms.PictureBox pictureBox3;
	private System.Windows.Forms.PictureBox pictureBox10;
	private System.Windows.Forms.Label label21;
	private System.Windows.Forms.Label label20;
	private System.Windows.Forms.TabPage VersionTab;
	private System.Windows.Forms.Label OpenLogsLabel;
	private System.Windows.Forms.Button OpenLogsButton;
	private System.Windows.Forms.Label SystemInfoLabel;
	private System.Windows.Forms.TextBox SystemInfoTextBox;
	private System.Windows.Forms.Label SupportInfoLabel;
	private System.Windows.Forms.LinkLabel ReleaseNotesLink;
	private System.Windows.Forms.LinkLabel QuestionsLink;

	/// <summary>
	/// Looks for a child by the Name "QuestionsForm", which InitializeComponent assigns, so each
	/// parent keeps a single instance. The cast holds only while no other child uses that Name. A
	/// new form is parented here but not shown, so the caller has to show it.
	/// </summary>
	public static QuestionsForm GetForm(Form mdiParentForm)
	{
		foreach (Form mdiChild in mdiParentForm.MdiChildren)
		{
			if (mdiChild.Name == "QuestionsForm")
			{
				return (QuestionsForm)mdiChild;
			}
		}
		return new QuestionsForm
		{
			MdiParent = mdiParentForm
		};
	}

	public QuestionsForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Repeats the border and control-box settings from InitializeComponent, then docks the form to
	/// fill the MDI parent's client area, within the MaximumSize set there.
	/// </summary>
	private void QuestionsForm_Load(object sender, EventArgs e)
	{
		FormBorderStyle = FormBorderStyle.None;
		ControlBox = false;
		Dock = DockStyle.Fill;
	}

	/// <summary>
	/// Passes the logging folder to Explorer as its argument. Any failure to start it is shown in a
	/// message box instead of being thrown out of the click handler.
	/// </summary>
	private void OpenLogsButton_Click(object sender, EventArgs e)
	{
		try
		{
			Process.Start("explorer.exe", Settings.LoggingPath);
		}
		catch (Exception ex)
		{
			MessageBox.Show("Could not start Windows Explorer: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// DateTime.MinValue is the default for an unset date, so unset dates are left out. Each part
	/// starts with ", " so the result can follow a version directly, as in
	/// "Version = x, ExpirationDate = d". With neither date set, it returns an empty string.
	/// </summary>
	private string PrintDateString(SoftwareManifest sm)
	{
		// Starting empty lets either date be added on its own. For example, with only
		// RateExpirationDate set, the result is ", RateExpirationDate = d".
		string dates = string.Empty;
		if (sm.ExpirationDate != DateTime.MinValue)
		{
			dates = ", ExpirationDate = " + sm.ExpirationDate.ToShortDateString();
		}
		if (sm.RateExpirationDate != DateTime.MinValue)
		{
			dates = dates + ", RateExpirationDate = " + sm.RateExpirationDate.ToShortDateString();
		}
		return dates;
	}

	/// <summary>
	/// Shown fires once per form instance, so the report is built once. A form reused through
	/// GetForm keeps its text and isn't rebuilt.
	/// </summary>
	private void QuestionsForm_Shown(object sender, EventArgs e)
	{
		try
		{
			Installer installer = Installer.Instance;
			SystemInfoTextBox.AppendText("Summary");
			SystemInfoTextBox.AppendText(Environment.NewLine);
			SystemInfoTextBox.AppendText("--------------------------");
			SystemInfoTextBox.AppendText(Environment.NewLine);
			// Copies the dictionary values so sorting leaves installer.SoftwareList untouched.
			// Both report sections use this same ordered list.
			List<Software> list = new List<Software>(installer.SoftwareList.Values);
			// Sorts ascending by GetDisplayOrder. List.Sort is not stable, so items with equal
			// orders may appear in any order.
			list.Sort((Software firstS, Software secondS) => firstS.GetDisplayOrder().CompareTo(secondS.GetDisplayOrder()));
			foreach (Software item in list)
			{
				// The summary lists only approved, installed items that have an installed core
				// manifest. Their patch and rate lines appear only under that core line.
				if (item.Approved && item.Installed && item.Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
				{
					SystemInfoTextBox.AppendText(item.Name + " Version = " + item.Manifests[ManifestType.CORE_INSTALLED].Version + PrintDateString(item.Manifests[ManifestType.CORE_INSTALLED]) + Environment.NewLine);
					if (item.Manifests.IsAvailable(ManifestType.PATCH_INSTALLED))
					{
						SystemInfoTextBox.AppendText("          PatchVersion=" + item.Manifests[ManifestType.PATCH_INSTALLED].Version + PrintDateString(item.Manifests[ManifestType.PATCH_INSTALLED]) + Environment.NewLine);
					}
					if (item.Manifests.IsAvailable(ManifestType.RATE_INSTALLED))
					{
						SystemInfoTextBox.AppendText("          RateVersion=" + item.Manifests[ManifestType.RATE_INSTALLED].Version + PrintDateString(item.Manifests[ManifestType.RATE_INSTALLED]) + Environment.NewLine);
					}
				}
			}
			SystemInfoTextBox.AppendText(Environment.NewLine);
			SystemInfoTextBox.AppendText("Details");
			SystemInfoTextBox.AppendText(Environment.NewLine);
			SystemInfoTextBox.AppendText("--------------------------");
			SystemInfoTextBox.AppendText(Environment.NewLine);
			// The details section covers every approved item whether or not it is installed. It
			// shows installed manifests first, then available updates, each followed by its
			// packages.
			foreach (Software item in list)
			{
				if (!item.Approved)
				{
					continue;
				}
				SystemInfoTextBox.AppendText("Software=" + item.Name + Environment.NewLine);
				SystemInfoTextBox.AppendText("     Installed=" + item.Installed.ToString() + Environment.NewLine);
				if (item.Manifests.IsAvailable(ManifestType.CORE_INSTALLED))
				{
					SystemInfoTextBox.AppendText("          CoreVersion=" + item.Manifests[ManifestType.CORE_INSTALLED].Version + PrintDateString(item.Manifests[ManifestType.CORE_INSTALLED]) + Environment.NewLine);
					WritePackageInfo(item.Manifests[ManifestType.CORE_INSTALLED].Packages);
				}
				if (item.Manifests.IsAvailable(ManifestType.PATCH_INSTALLED))
				{
					SystemInfoTextBox.AppendText("          PatchVersion=" + item.Manifests[ManifestType.PATCH_INSTALLED].Version + PrintDateString(item.Manifests[ManifestType.PATCH_INSTALLED]) + Environment.NewLine);
					WritePackageInfo(item.Manifests[ManifestType.PATCH_INSTALLED].Packages);
				}
				if (item.Manifests.IsAvailable(ManifestType.RATE_INSTALLED))
				{
					SystemInfoTextBox.AppendText("          RateVersion=" + item.Manifests[ManifestType.RATE_INSTALLED].Version + PrintDateString(item.Manifests[ManifestType.RATE_INSTALLED]) + Environment.NewLine);
					WritePackageInfo(item.Manifests[ManifestType.RATE_INSTALLED].Packages);
				}
				SystemInfoTextBox.AppendText("     Update=" + item.Update.ToString() + Environment.NewLine);
				// Update manifests are checked through Software's own availability methods rather
				// than Manifests.IsAvailable, so Software decides which updates count as
				// available.
				if (item.IsManifestAvailableCore())
				{
					SystemInfoTextBox.AppendText("          CoreUpdateVersion=" + item.Manifests[ManifestType.CORE_UPDATE].Version + PrintDateString(item.Manifests[ManifestType.CORE_UPDATE]) + Environment.NewLine);
					WritePackageInfo(item.Manifests[ManifestType.CORE_UPDATE].Packages);
				}
				if (item.IsManifestAvailablePatch())
				{
					SystemInfoTextBox.AppendText("          PatchUpdateVersion=" + item.Manifests[ManifestType.PATCH_UPDATE].Version + PrintDateString(item.Manifests[ManifestType.PATCH_UPDATE]) + Environment.NewLine);
					WritePackageInfo(item.Manifests[ManifestType.PATCH_UPDATE].Packages);
				}
				if (item.IsManifestAvailableRate())
				{
					SystemInfoTextBox.AppendText("          RateUpdateVersion=" + item.Manifests[ManifestType.RATE_UPDATE].Version + PrintDateString(item.Manifests[ManifestType.RATE_UPDATE]) + Environment.NewLine);
					WritePackageInfo(item.Manifests[ManifestType.RATE_UPDATE].Packages);
				}
			}
			SystemInfoTextBox.AppendText(Environment.NewLine);
			SystemInfoTextBox.AppendText("PMIUpgrade=" + installer.IsPMIUpgrade + Environment.NewLine);
			SystemInfoTextBox.AppendText("Maintenance=" + installer.IsMaintenance + Environment.NewLine);
			SystemInfoTextBox.AppendText("PSUUpdatee=" + installer.IsPSUUpdate + Environment.NewLine);
			SystemInfoTextBox.AppendText("MediaAllAvailable=" + installer.MediaAllAvailable + Environment.NewLine);
			SystemInfoTextBox.AppendText("MediaAnyAvailable=" + installer.MediaAnyAvailable + Environment.NewLine);
			SystemInfoTextBox.AppendText("TargetDirectory=" + installer.TargetDirectory.FullName + Environment.NewLine);
			SystemInfoTextBox.AppendText("RootDataPath=" + Settings.RootDataPath + Environment.NewLine);
			SystemInfoTextBox.AppendText("CachePath=" + Settings.CachePath + Environment.NewLine);
			SystemInfoTextBox.AppendText("ConfigurationPath=" + Settings.ConfigurationPath + Environment.NewLine);
			SystemInfoTextBox.AppendText("LoggingPath=" + Settings.LoggingPath + Environment.NewLine);
			SystemInfoTextBox.AppendText("ConnectionType=" + Settings.ConnectionType + Environment.NewLine);
			SystemInfoTextBox.AppendText("CoreManifestUri=" + Settings.CoreManifestUri + Environment.NewLine);
			SystemInfoTextBox.AppendText("PatchManifestUri=" + Settings.PatchManifestUri + Environment.NewLine);
			SystemInfoTextBox.AppendText("RateManifestUri=" + Settings.RateManifestUri + Environment.NewLine);
			SystemInfoTextBox.AppendText("EmailAddress=" + Settings.EmailAddress + Environment.NewLine);
		}
		catch (Exception ex)
		{
			// A failure partway through keeps the lines already written and adds the message after
			// them, so a partial report stays visible.
			SystemInfoTextBox.AppendText("Error getting info: " + ex.Message + Environment.NewLine);
		}
	}

	/// <summary>
	/// A null array writes nothing. Each package writes name and version lines indented under its
	/// manifest line, plus a guid line only when PatchGuid is non-empty.
	/// </summary>
	private void WritePackageInfo(Package[] packages)
	{
		if (packages == null)
		{
			return;
		}
		foreach (Package package in packages)
		{
			SystemInfoTextBox.AppendText("               PackageName=" + package.Name + Environment.NewLine);
			SystemInfoTextBox.AppendText("                    PackageVersion=" + package.Version + Environment.NewLine);
			if (!string.IsNullOrEmpty(package.PatchGuid))
			{
				SystemInfoTextBox.AppendText("                    PackageGuid=" + package.PatchGuid + Environment.NewLine);
			}
		}
	}

	/// <summary>
	/// Opens the release notes only when a URL is configured. It then copies
	/// ReleaseNotesDateAvailable into ReleaseNotesDate and persists it with Settings.Save. Without
	/// a URL, it shows an information box instead.
	/// </summary>
	private void ReleaseNotesLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		if (!string.IsNullOrEmpty(Settings.ReleaseNotesUrl))
		{
			Process.Start("explorer.exe", Settings.ReleaseNotesUrl);
			Settings.ReleaseNotesDate = Settings.ReleaseNotesDateAvailable;
			Settings.Save();
		}
		else
		{
			MessageBox.Show("Release Notes are not available at this time.", "Fabrikam Software Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// Hands a fixed document address to Explorer to open. Unlike the logs button, a failure here
	/// is not caught.
	/// </summary>
	private void QuestionsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		Process.Start("explorer.exe", "https://docs.example/efpPublicData/Life/sales_and_marketing/PMI-FAQ.pdf");
	}

	/// <summary>
	/// Releases the designer container only on explicit disposal, then lets Form dispose its
	/// controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Suspends layout on the tab control, both tabs and the form until every property is set, then
	/// resumes it. SupportTab is added before VersionTab, so SelectedIndex 0 opens on the support
	/// tab. This method also registers the Load, Shown, click and link handlers the rest of the
	/// class relies on.
	/// </summary>
	private void InitializeComponent()
	{
		TitleBottomLine = new System.Windows.Forms.Label();
		PageTitleLabel = new System.Windows.Forms.Label();
		HelpTabControl = new System.Windows.Forms.TabControl();
		SupportTab = new System.Windows.Forms.TabPage();
		pictureBox3 = new System.Windows.Forms.PictureBox();
		pictureBox10 = new System.Windows.Forms.PictureBox();
		label21 = new System.Windows.Forms.Label();
		label20 = new System.Windows.Forms.Label();
		VersionTab = new System.Windows.Forms.TabPage();
		SystemInfoTextBox = new System.Windows.Forms.TextBox();
		OpenLogsLabel = new System.Windows.Forms.Label();
		OpenLogsButton = new System.Windows.Forms.Button();
		SystemInfoLabel = new System.Windows.Forms.Label();
		SupportInfoLabel = new System.Windows.Forms.Label();
		ReleaseNotesLink = new System.Windows.Forms.LinkLabel();
		QuestionsLink = new System.Windows.Forms.LinkLabel();
		HelpTabControl.SuspendLayout();
		SupportTab.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox10).BeginInit();
		VersionTab.SuspendLayout();
		SuspendLayout();
		TitleBottomLine.BackColor = System.Drawing.Color.LightGray;
		TitleBottomLine.Location = new System.Drawing.Point(0, 55);
		TitleBottomLine.Name = "TitleBottomLine";
		TitleBottomLine.Size = new System.Drawing.Size(535, 1);
		TitleBottomLine.TabIndex = 37;
		PageTitleLabel.BackColor = System.Drawing.Color.WhiteSmoke;
		PageTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
		PageTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		PageTitleLabel.ForeColor = System.Drawing.Color.FromArgb(0, 118, 207);
		PageTitleLabel.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.help;
		PageTitleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		PageTitleLabel.Location = new System.Drawing.Point(0, 0);
		PageTitleLabel.Margin = new System.Windows.Forms.Padding(0);
		PageTitleLabel.Name = "PageTitleLabel";
		PageTitleLabel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
		PageTitleLabel.Size = new System.Drawing.Size(530, 54);
		PageTitleLabel.TabIndex = 35;
		PageTitleLabel.Text = "Questions and Help Resources";
		PageTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		HelpTabControl.Controls.Add(SupportTab);
		HelpTabControl.Controls.Add(VersionTab);
		HelpTabControl.Location = new System.Drawing.Point(15, 71);
		HelpTabControl.Name = "HelpTabControl";
		HelpTabControl.SelectedIndex = 0;
		HelpTabControl.Size = new System.Drawing.Size(501, 367);
		HelpTabControl.TabIndex = 38;
		SupportTab.BackColor = System.Drawing.Color.White;
		SupportTab.Controls.Add(pictureBox3);
		SupportTab.Controls.Add(pictureBox10);
		SupportTab.Controls.Add(label21);
		SupportTab.Controls.Add(label20);
		SupportTab.Controls.Add(SupportInfoLabel);
		SupportTab.Controls.Add(ReleaseNotesLink);
		SupportTab.Controls.Add(QuestionsLink);
		SupportTab.Location = new System.Drawing.Point(4, 22);
		SupportTab.Name = "SupportTab";
		SupportTab.Padding = new System.Windows.Forms.Padding(3);
		SupportTab.Size = new System.Drawing.Size(493, 341);
		SupportTab.TabIndex = 0;
		SupportTab.Text = "Support Info";
		pictureBox3.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.cellphone;
		pictureBox3.Location = new System.Drawing.Point(15, 32);
		pictureBox3.Name = "pictureBox3";
		pictureBox3.Size = new System.Drawing.Size(41, 48);
		pictureBox3.TabIndex = 13;
		pictureBox3.TabStop = false;
		pictureBox10.Image = global::Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties.Resources.cellphone;
		pictureBox10.Location = new System.Drawing.Point(16, 108);
		pictureBox10.Name = "pictureBox10";
		pictureBox10.Size = new System.Drawing.Size(41, 48);
		pictureBox10.TabIndex = 9;
		pictureBox10.TabStop = false;
		label21.AutoSize = true;
		label21.Location = new System.Drawing.Point(60, 108);
		label21.Name = "label21";
		label21.Size = new System.Drawing.Size(359, 39);
		label21.TabIndex = 5;
		label21.Text = "For contacting sales and marketing staff about running illustrations contact:\r\n    -  Life Illustrations - 800.555.0100, option 2, 1\r\n    -  Disability Illustrations - 800.555.0100, option 2, 2";
		label20.Location = new System.Drawing.Point(60, 32);
		label20.Name = "label20";
		label20.Size = new System.Drawing.Size(413, 72);
		label20.TabIndex = 4;
		label20.Text = "For contacting technical support about issues installing, updating or errors while running a Fabrikam application:\r\n    -  Call Technical Support at 800.555.0101\r\n    ";
		ReleaseNotesLink.AutoSize = true;
		ReleaseNotesLink.Location = new System.Drawing.Point(60, 180);
		ReleaseNotesLink.Name = "ReleaseNotesLink";
		ReleaseNotesLink.TabIndex = 14;
		ReleaseNotesLink.TabStop = true;
		ReleaseNotesLink.Text = "Release Notes";
		ReleaseNotesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(ReleaseNotesLink_LinkClicked);
		QuestionsLink.AutoSize = true;
		QuestionsLink.Location = new System.Drawing.Point(60, 205);
		QuestionsLink.Name = "QuestionsLink";
		QuestionsLink.TabIndex = 15;
		QuestionsLink.TabStop = true;
		QuestionsLink.Text = "Frequently Asked Questions";
		QuestionsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(QuestionsLink_LinkClicked);
		VersionTab.BackColor = System.Drawing.Color.White;
		VersionTab.Controls.Add(SystemInfoTextBox);
		VersionTab.Controls.Add(OpenLogsLabel);
		VersionTab.Controls.Add(OpenLogsButton);
		VersionTab.Controls.Add(SystemInfoLabel);
		VersionTab.Location = new System.Drawing.Point(4, 22);
		VersionTab.Name = "VersionTab";
		VersionTab.Padding = new System.Windows.Forms.Padding(3);
		VersionTab.Size = new System.Drawing.Size(493, 341);
		VersionTab.TabIndex = 1;
		VersionTab.Text = "System Info";
		SystemInfoTextBox.Location = new System.Drawing.Point(9, 33);
		SystemInfoTextBox.Multiline = true;
		SystemInfoTextBox.Name = "SystemInfoTextBox";
		SystemInfoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		SystemInfoTextBox.Size = new System.Drawing.Size(472, 258);
		SystemInfoTextBox.TabIndex = 8;
		SystemInfoTextBox.WordWrap = false;
		OpenLogsLabel.Location = new System.Drawing.Point(212, 312);
		OpenLogsLabel.Name = "OpenLogsLabel";
		OpenLogsLabel.Size = new System.Drawing.Size(186, 18);
		OpenLogsLabel.TabIndex = 7;
		OpenLogsLabel.Text = "Open Windows Explorer to view logs.";
		OpenLogsButton.Location = new System.Drawing.Point(404, 307);
		OpenLogsButton.Name = "OpenLogsButton";
		OpenLogsButton.Size = new System.Drawing.Size(77, 23);
		OpenLogsButton.TabIndex = 0;
		OpenLogsButton.Text = "View Logs";
		OpenLogsButton.UseVisualStyleBackColor = true;
		OpenLogsButton.Click += new System.EventHandler(OpenLogsButton_Click);
		SystemInfoLabel.Location = new System.Drawing.Point(6, 13);
		SystemInfoLabel.Name = "SystemInfoLabel";
		SystemInfoLabel.Size = new System.Drawing.Size(462, 21);
		SystemInfoLabel.TabIndex = 2;
		SystemInfoLabel.Text = "Here are some settings used by Fabrikam Software Update.";
		SupportInfoLabel.Location = new System.Drawing.Point(15, 11);
		SupportInfoLabel.Name = "SupportInfoLabel";
		SupportInfoLabel.Size = new System.Drawing.Size(411, 21);
		SupportInfoLabel.TabIndex = 1;
		SupportInfoLabel.Text = "If you have questions or issues with your software, here are some resources to help.";
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		AutoSize = true;
		BackColor = System.Drawing.Color.White;
		ClientSize = new System.Drawing.Size(530, 459);
		ControlBox = false;
		Controls.Add(HelpTabControl);
		Controls.Add(TitleBottomLine);
		Controls.Add(PageTitleLabel);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		MaximizeBox = false;
		MaximumSize = new System.Drawing.Size(530, 459);
		MinimizeBox = false;
		Name = "QuestionsForm";
		ShowIcon = false;
		ShowInTaskbar = false;
		SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		Text = "Form1";
		Load += new System.EventHandler(QuestionsForm_Load);
		Shown += new System.EventHandler(QuestionsForm_Shown);
		HelpTabControl.ResumeLayout(false);
		SupportTab.ResumeLayout(false);
		SupportTab.PerformLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox10).EndInit();
		VersionTab.ResumeLayout(false);
		VersionTab.PerformLayout();
		ResumeLayout(false);
	}
}
}

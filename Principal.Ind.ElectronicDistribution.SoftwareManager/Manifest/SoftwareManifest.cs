using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest
{
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType = true, Namespace = "urn:xmlns:principal-com:software-manifest")]
	[XmlRootAttribute(Namespace = "urn:xmlns:principal-com:software-manifest", IsNullable = false)]
	public class SoftwareManifest {
		private Package[] packagesField;
		private Product[] productsField;
		private string idField;
		private string nameField;
		private string manifestIdField;
		private string versionField;
		private SoftwareManifestCategory categoryField;
		private bool visibleField;
		private int displayOrderField;
		private int installOrderField;
		private string rootUriField;
		private DateTime expirationDateField;
		private bool expirationDateFieldSpecified;
		private int expirationGraceDaysField;
		private DateTime rateExpirationDateField;
		private bool rateExpirationDateFieldSpecified;
		private DateTime installByDateField;
		private bool installByDateFieldSpecified;
		private int installByGraceDaysField;
		private int checkFrequencyDaysField;
		private bool checkFrequencyDaysFieldSpecified;
		private DateTime lastCheckedDateField;
		private bool lastCheckedDateFieldSpecified;
		private bool installedField;
		private bool updateField;

		public SoftwareManifest() {
			this.visibleField = true;
		}

		[XmlArrayItemAttribute(IsNullable = false)]
		public Package[] Packages {
			get { return this.packagesField; }
			set { this.packagesField = value; }
		}

		[XmlArrayItemAttribute(IsNullable = false)]
		public Product[] Products {
			get { return this.productsField; }
			set { this.productsField = value; }
		}

		[XmlAttributeAttribute()]
		public string Id {
			get { return this.idField; }
			set { this.idField = value; }
		}

		[XmlAttributeAttribute()]
		public string Name {
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		[XmlAttributeAttribute()]
		public string ManifestId {
			get { return this.manifestIdField; }
			set { this.manifestIdField = value; }
		}

		[XmlAttributeAttribute()]
		public string Version {
			get { return this.versionField; }
			set { this.versionField = value; }
		}

		[XmlAttributeAttribute()]
		public SoftwareManifestCategory Category {
			get { return this.categoryField; }
			set { this.categoryField = value; }
		}

		[DefaultValueAttribute(true)]
		[XmlAttributeAttribute()]
		public bool Visible {
			get { return this.visibleField; }
			set { this.visibleField = value; }
		}

		[XmlAttributeAttribute()]
		public int DisplayOrder {
			get { return this.displayOrderField; }
			set { this.displayOrderField = value; }
		}

		[XmlAttributeAttribute()]
		public int InstallOrder {
			get { return this.installOrderField; }
			set { this.installOrderField = value; }
		}

		[XmlAttributeAttribute(DataType = "anyURI")]
		public string RootUri {
			get { return this.rootUriField; }
			set { this.rootUriField = value; }
		}

		[XmlAttributeAttribute()]
		public DateTime ExpirationDate {
			get { return this.expirationDateField; }
			set { this.expirationDateField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool ExpirationDateSpecified {
			get { return this.expirationDateFieldSpecified; }
			set { this.expirationDateFieldSpecified = value; }
		}

		[XmlAttributeAttribute()]
		public int ExpirationGraceDays {
			get { return this.expirationGraceDaysField; }
			set { this.expirationGraceDaysField = value; }
		}

		[XmlAttributeAttribute()]
		public DateTime RateExpirationDate {
			get { return this.rateExpirationDateField; }
			set { this.rateExpirationDateField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool RateExpirationDateSpecified {
			get { return this.rateExpirationDateFieldSpecified; }
			set { this.rateExpirationDateFieldSpecified = value; }
		}

		[XmlAttributeAttribute()]
		public DateTime InstallByDate {
			get { return this.installByDateField; }
			set { this.installByDateField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool InstallByDateSpecified {
			get { return this.installByDateFieldSpecified; }
			set { this.installByDateFieldSpecified = value; }
		}

		[XmlAttributeAttribute()]
		public int InstallByGraceDays {
			get { return this.installByGraceDaysField; }
			set { this.installByGraceDaysField = value; }
		}

		[XmlAttributeAttribute()]
		public int CheckFrequencyDays {
			get { return this.checkFrequencyDaysField; }
			set { this.checkFrequencyDaysField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool CheckFrequencyDaysSpecified {
			get { return this.checkFrequencyDaysFieldSpecified; }
			set { this.checkFrequencyDaysFieldSpecified = value; }
		}

		[XmlAttributeAttribute()]
		public DateTime LastCheckedDate {
			get { return this.lastCheckedDateField; }
			set { this.lastCheckedDateField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool LastCheckedDateSpecified {
			get { return this.lastCheckedDateFieldSpecified; }
			set { this.lastCheckedDateFieldSpecified = value; }
		}

		[XmlAttributeAttribute()]
		public bool Installed {
			get { return this.installedField; }
			set { this.installedField = value; }
		}

		[XmlAttributeAttribute()]
		public bool Update {
			get { return this.updateField; }
			set { this.updateField = value; }
		}
	}

	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "urn:xmlns:principal-com:software-manifest")]
	public class Package {
		private KeyPath keyPathField;
		private File[] filesField;
		private Activation activationField;
		private string nameField;
		private string versionField;
		private string minimumVersionField;
		private string maximumVersionField;
		private string patchGuidField;
		private bool primaryPackageField;
		private long installedSizeField;
		private bool installedField;
		private bool updateField;

		[XmlElementAttribute()]
		public KeyPath KeyPath {
			get { return this.keyPathField; }
			set { this.keyPathField = value; }
		}

		[XmlArrayItemAttribute(IsNullable = false)]
		public File[] Files {
			get { return this.filesField; }
			set { this.filesField = value; }
		}

		[XmlElementAttribute()]
		public Activation Activation {
			get { return this.activationField; }
			set { this.activationField = value; }
		}

		[XmlAttributeAttribute()]
		public string Name {
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		[XmlAttributeAttribute()]
		public string Version {
			get { return this.versionField; }
			set { this.versionField = value; }
		}

		[XmlAttributeAttribute()]
		public string MinimumVersion {
			get { return this.minimumVersionField; }
			set { this.minimumVersionField = value; }
		}

		[XmlAttributeAttribute()]
		public string MaximumVersion {
			get { return this.maximumVersionField; }
			set { this.maximumVersionField = value; }
		}

		[XmlAttributeAttribute()]
		public string PatchGuid {
			get { return this.patchGuidField; }
			set { this.patchGuidField = value; }
		}

		[XmlAttributeAttribute()]
		public bool PrimaryPackage {
			get { return this.primaryPackageField; }
			set { this.primaryPackageField = value; }
		}

		[XmlAttributeAttribute()]
		public long InstalledSize {
			get { return this.installedSizeField; }
			set { this.installedSizeField = value; }
		}

		[XmlAttributeAttribute()]
		public bool Installed {
			get { return this.installedField; }
			set { this.installedField = value; }
		}

		[XmlAttributeAttribute()]
		public bool Update {
			get { return this.updateField; }
			set { this.updateField = value; }
		}
	}

	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "urn:xmlns:principal-com:software-manifest")]
	public class KeyPath {
		private KeyPathType typeField;
		private string inputNameField;
		private string valueNameField;
		private KeyPathArchitecture architectureField;

		[XmlAttributeAttribute()]
		public KeyPathType Type {
			get { return this.typeField; }
			set { this.typeField = value; }
		}

		[XmlAttributeAttribute()]
		public string InputName {
			get { return this.inputNameField; }
			set { this.inputNameField = value; }
		}

		[XmlAttributeAttribute()]
		public string ValueName {
			get { return this.valueNameField; }
			set { this.valueNameField = value; }
		}

		[XmlAttributeAttribute()]
		public KeyPathArchitecture Architecture {
			get { return this.architectureField; }
			set { this.architectureField = value; }
		}
	}

	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[XmlTypeAttribute(Namespace = "urn:xmlns:principal-com:software-manifest")]
	public enum KeyPathType {
		UNINSTALL_KEY,
		PATH_KEY,
		FILE_KEY,
	}

	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "urn:xmlns:principal-com:software-manifest")]
	public class File {
		private string nameField;
		private long downloadSizeField;
		private bool updateField;

		[XmlAttributeAttribute()]
		public string Name {
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		[XmlAttributeAttribute()]
		public long DownloadSize {
			get { return this.downloadSizeField; }
			set { this.downloadSizeField = value; }
		}

		[XmlAttributeAttribute()]
		public bool Update {
			get { return this.updateField; }
			set { this.updateField = value; }
		}
	}

	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "urn:xmlns:principal-com:software-manifest")]
	public class Activation {
		private Shortcut[] shortcutField;
		private ActivationType typeField;
		private string fileNameField;
		private string argumentsField;

		[XmlElementAttribute("Shortcut")]
		public Shortcut[] Shortcut {
			get { return this.shortcutField; }
			set { this.shortcutField = value; }
		}

		[XmlAttributeAttribute()]
		public ActivationType Type {
			get { return this.typeField; }
			set { this.typeField = value; }
		}

		[XmlAttributeAttribute()]
		public string FileName {
			get { return this.fileNameField; }
			set { this.fileNameField = value; }
		}

		[XmlAttributeAttribute()]
		public string Arguments {
			get { return this.argumentsField; }
			set { this.argumentsField = value; }
		}
	}

	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "urn:xmlns:principal-com:software-manifest")]
	public class Shortcut {
		private string nameField;
		private string productIdField;

		[XmlAttributeAttribute()]
		public string Name {
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		[XmlAttributeAttribute()]
		public string ProductId {
			get { return this.productIdField; }
			set { this.productIdField = value; }
		}
	}

	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "urn:xmlns:principal-com:software-manifest")]
	public class Product {
		private string idField;
		private string nameField;
		private string processLineField;
		private string commandLineField;
		private string parametersField;
		private string workingDirectoryField;

		[XmlAttributeAttribute()]
		public string Id {
			get { return this.idField; }
			set { this.idField = value; }
		}

		[XmlAttributeAttribute()]
		public string Name {
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		[XmlAttributeAttribute()]
		public string ProcessLine {
			get { return this.processLineField; }
			set { this.processLineField = value; }
		}

		[XmlAttributeAttribute()]
		public string CommandLine {
			get { return this.commandLineField; }
			set { this.commandLineField = value; }
		}

		[XmlAttributeAttribute()]
		public string Parameters {
			get { return this.parametersField; }
			set { this.parametersField = value; }
		}

		[XmlAttributeAttribute()]
		public string WorkingDirectory {
			get { return this.workingDirectoryField; }
			set { this.workingDirectoryField = value; }
		}
	}
}

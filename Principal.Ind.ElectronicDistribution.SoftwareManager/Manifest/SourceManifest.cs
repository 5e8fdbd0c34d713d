using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;

using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest
{
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType = true, Namespace = "urn:xmlns:principal-com:update-manifest")]
	[XmlRootAttribute(Namespace = "urn:xmlns:principal-com:update-manifest", IsNullable = false)]
	public class SourceManifest {
		private Include[] softwareListField;
		private SoftwareGroup[] softwareGroupsField;
		private string idField;
		private string typeField;
		private string rootUriField;

		[XmlArrayItemAttribute(IsNullable = false)]
		public Include[] SoftwareList {
			get { return this.softwareListField; }
			set { this.softwareListField = value; }
		}

		[XmlArrayItemAttribute(IsNullable = false)]
		public SoftwareGroup[] SoftwareGroups {
			get { return this.softwareGroupsField; }
			set { this.softwareGroupsField = value; }
		}

		[XmlAttributeAttribute()]
		public string Id {
			get { return this.idField; }
			set { this.idField = value; }
		}

		[XmlAttributeAttribute()]
		public string Type {
			get { return this.typeField; }
			set { this.typeField = value; }
		}

		[XmlAttributeAttribute()]
		public string RootUri {
			get { return this.rootUriField; }
			set { this.rootUriField = value; }
		}
	}


	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "urn:xmlns:principal-com:update-manifest")]
	public class Include {

		private string softwareIdField;
		private string softwareUriField;
		private string manifestIdField;

		[XmlAttributeAttribute()]
		public string SoftwareId {
			get { return this.softwareIdField; }
			set { this.softwareIdField = value; }
		}

		[XmlAttributeAttribute()]
		public string SoftwareUri {
			get { return this.softwareUriField; }
			set { this.softwareUriField = value; }
		}

		[XmlAttributeAttribute()]
		public string ManifestId {
			get { return this.manifestIdField; }
			set { this.manifestIdField = value; }
		}
	}

	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "urn:xmlns:principal-com:update-manifest")]
	public class SoftwareGroup {
		private Include[] includeField;
		private string idField;
		private string codeField;
		private bool restrictedEmailField;
		private bool restrictedEmailFieldSpecified;
		private bool restrictedCoreField;
		private bool restrictedCoreFieldSpecified;
		private string releaseNotesField;

		[XmlElementAttribute("Include")]
		public Include[] Include {
			get { return this.includeField; }
			set { this.includeField = value; }
		}

		[XmlAttributeAttribute()]
		public string Id {
			get { return this.idField; }
			set { this.idField = value; }
		}

		[XmlAttributeAttribute()]
		public string Code {
			get { return this.codeField; }
			set { this.codeField = value; }
		}

		[XmlAttributeAttribute()]
		public bool RestrictedEmail {
			get { return this.restrictedEmailField; }
			set { this.restrictedEmailField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool RestrictedEmailSpecified {
			get { return this.restrictedEmailFieldSpecified; }
			set { this.restrictedEmailFieldSpecified = value; }
		}

		[XmlAttributeAttribute()]
		public bool RestrictedCore {
			get { return this.restrictedCoreField; }
			set { this.restrictedCoreField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool RestrictedCoreSpecified {
			get { return this.restrictedCoreFieldSpecified; }
			set { this.restrictedCoreFieldSpecified = value; }
		}

		[XmlAttributeAttribute(DataType = "anyURI")]
		public string ReleaseNotes {
			get { return this.releaseNotesField; }
			set { this.releaseNotesField = value; }
		}
	}

	class InstalledProperties {
		public bool Valid;
		public bool Exists;
		public string Path;

		public InstalledProperties(bool valid, bool exists, string path) {
			Valid = valid;
			Exists = exists;
			Path = path;
		}
	}

	class InstalledConfiguration {
		private Dictionary<ManifestType, InstalledProperties> installedProperties;

		public InstalledConfiguration(string softwareId, string coreFilePath) {
			
			// Construct a dictionary indexed by ManifestType and containing a
			// tuple of properties.
			installedProperties = new Dictionary<ManifestType, InstalledProperties>();

			// This is a dicey way to avoid circular references, assuming that
			// the core can never be in anywhere other than the root.
			installedProperties.Add(ManifestType.CORE_INSTALLED,
				new InstalledProperties(false, true, coreFilePath));
			
			String RootFolder = Path.GetDirectoryName(coreFilePath);

			// Name The Patch Configuration File
			string patchConfigurationFile = Path.Combine(RootFolder,
				softwareId + ".PATCH.xml");

			installedProperties.Add(ManifestType.PATCH_INSTALLED,
				new InstalledProperties(false, System.IO.File.Exists(patchConfigurationFile),
				patchConfigurationFile));

			// Name The Rate Configuration File
			string rateConfigurationFile = Path.Combine(RootFolder,
				softwareId + ".RATE.xml");

			installedProperties.Add(ManifestType.RATE_INSTALLED,
				new InstalledProperties(false, System.IO.File.Exists(rateConfigurationFile),
				rateConfigurationFile));
		}

		public InstalledProperties Properties(ManifestType type) {
			return installedProperties[type];
		}

		public InstalledProperties Core() {
			return installedProperties[ManifestType.CORE_INSTALLED];
		}

		public InstalledProperties Patch() {
			return installedProperties[ManifestType.PATCH_INSTALLED];
		}

		public InstalledProperties Rate() {
			return installedProperties[ManifestType.RATE_INSTALLED];
		}

		public void Clean() {

			foreach (InstalledProperties properties in installedProperties.Values) {

				if (!properties.Valid && properties.Exists) {
					Logging.Logger.Verbose(
						"Cleaning up not installed configuration file = " + properties.Path
						);
					System.IO.File.Delete(properties.Path);
				}
			}
		}
	}

	#region SourceManifestResult Class
	/// <summary>
	/// All functionality necessary to load and interpret a configuration.
	/// </summary>
	public class SourceManifestResult {
		private SourceManifest sourceManifest;
		private Exception exception;

		/// <summary>
		/// Returns true iff there has been no error loading the manifest.
		/// </summary>
		/// <returns></returns>
		public Boolean IsAvailable() {
			return sourceManifest != null;
		}

		public SourceManifest SourceManifest {
			get { return sourceManifest; }
			set { sourceManifest = value; }
		}

		public Exception Exception {
			set {
				exception = value;
				SourceManifest = null;
			}
			get { return exception; }
		}

		public MediaType Media { get; set; }

		public Boolean IsMediaRemovable() {
			return (Media == MediaType.REMOVABLE);
		}

		public Boolean IsMediaLan() {
			return (Media == MediaType.LAN);
		}

		public Boolean IsMediaInternet() {
			return (Media == MediaType.INTERNET);
		}

		public Boolean IsMediaRemote() {
			return (IsMediaLan() || IsMediaInternet());
		}
	}
	#endregion // Class SourceManifestResult
}

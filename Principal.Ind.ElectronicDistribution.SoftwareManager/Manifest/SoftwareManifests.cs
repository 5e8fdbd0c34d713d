using System.Collections.Generic;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest
{
	/// <summary>
	/// The manifests of one software, by manifest type.
	/// </summary>
	public class SoftwareManifests
	{
		private Dictionary<ManifestType, SoftwareManifest> manifests = new Dictionary<ManifestType, SoftwareManifest>();

		/// <summary>
		/// Adds the manifest, replacing one of the same type.
		/// </summary>
		public void Add(ManifestType type, SoftwareManifest manifest)
		{
			manifests[type] = manifest;
		}

		public bool IsAvailable(ManifestType type)
		{
			return manifests.ContainsKey(type);
		}

		public SoftwareManifest this[ManifestType type]
		{
			get { return manifests[type]; }
		}
	}

	/// <summary>
	/// The results of reading the source manifests, by manifest type.
	/// </summary>
	public class SourceManifests
	{
		private Dictionary<ManifestType, SourceManifestResult> results = new Dictionary<ManifestType, SourceManifestResult>();

		/// <summary>
		/// A type not read yet gives a new empty result, kept for later reads.
		/// </summary>
		public SourceManifestResult this[ManifestType type]
		{
			get
			{
				if (!results.ContainsKey(type))
				{
					results[type] = new SourceManifestResult();
				}
				return results[type];
			}
		}
	}
}

/*
 * Six manifest kinds: update values 0 to 2 for core, patch and rate, then installed values 3 to 5
 * in the same order.
 */
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest
{
	public enum ManifestType
	{
		CORE_UPDATE = 0,
		PATCH_UPDATE = 1,
		RATE_UPDATE = 2,
		CORE_INSTALLED = 3,
		PATCH_INSTALLED = 4,
		RATE_INSTALLED = 5
	}
}

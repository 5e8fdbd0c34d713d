/*
 * Returns the keycode stored under the setup key only when an uninstall entry is found for either
 * of two products. If neither product is installed, or the stored keycode is empty or missing, it
 * returns an empty string.
 */
using System;
using Microsoft.Win32;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	public sealed class PMIUpgradeUtils
	{
		public static String GetInstalledKeycode()
		{
			String pmiInstallLocation = RegistryUtils.GetUninstallKeyName("Principal Marketing and Illustrations", false);
			String estateInstallLocation = RegistryUtils.GetUninstallKeyName("Estate Technologies", false);
			if (!(String.IsNullOrEmpty(pmiInstallLocation)) || !(String.IsNullOrEmpty(estateInstallLocation)))
			{
				String savedKeycode = RegistryUtils.GetValue(@"Software\Principal\Individual\Setup", "Keycode");
				if (!string.IsNullOrEmpty(savedKeycode))
				{
					return savedKeycode;
				}
			}
			return string.Empty;
		}
	}
}

/*
 * Reads HKLM through Microsoft.Win32. GetUninstallKeyName stores the 32 or 64-bit view it searched
 * in a field, so later GetValue calls read that same view; before any lookup, GetValue reads the
 * 32-bit view.
 */
using System;
using Microsoft.Win32;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	/// <summary>
	/// IRegistry over Microsoft.Win32, in the 32 or 64-bit view of HKLM.
	/// </summary>
	public class RegistryDotNet : IRegistry
	{
		/// <summary>
		/// Changed only by GetUninstallKeyName and kept afterwards.
		/// </summary>
		private RegistryView view = RegistryView.Registry32;

		public string GetValue( string path, string valueName )
		{
			if ( string.IsNullOrEmpty( path ) )
			{
				return string.Empty;
			}

			using( RegistryKey key = RegistryKey.OpenBaseKey( RegistryHive.LocalMachine, view ).OpenSubKey( path ) )
			{
				// A missing key or value gives an empty string, as for an empty path.
				object value = key == null ? null : key.GetValue( valueName );
				return value == null ? string.Empty : value.ToString();
			}
		}

		public string GetUninstallKeyName( string productName, bool fullPath, KeyPathArchitecture arch )
		{
			view = arch == KeyPathArchitecture.x64 ? RegistryView.Registry64 : RegistryView.Registry32;

			using( RegistryKey uninstall = RegistryKey.OpenBaseKey( RegistryHive.LocalMachine, view ).OpenSubKey( RegistryUtils.UNINSTALL_REG_PATH ) )
			{
				if ( uninstall != null )
				{
					foreach( string name in uninstall.GetSubKeyNames() )
					{
						using( RegistryKey product = uninstall.OpenSubKey( name ) )
						{
							// Exact, case-sensitive match; a DisplayName that is not a string
							// never matches, and the first matching subkey wins.
							if ( product != null && productName == ( product.GetValue( "DisplayName" ) as string ) )
							{
								return fullPath ? RegistryUtils.UNINSTALL_REG_PATH + "\\" + name : name;
							}
						}
					}
				}
			}
			return string.Empty;
		}
	}
}

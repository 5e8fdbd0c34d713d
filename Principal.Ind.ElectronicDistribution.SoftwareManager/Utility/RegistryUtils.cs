/*
 * Wraps reads and writes of the Windows registry for the software manager. Writes and deletes open
 * keys directly through Microsoft.Win32. Value and uninstall-key lookups go through the IRegistry
 * object from GetRegistryInterface. GetValue(KeyPath) sends each manifest key path to the
 * uninstall, registry or file reader that matches its type. Patch detection turns the product code
 * and patch GUID into the compressed form used under the installer's Products key. It then looks
 * for the patch under that product. The count helpers choose the 64-bit view of HKLM on a 64-bit
 * OS.
 */
using System;
using System.Diagnostics;
using System.Security;
using Microsoft.Win32;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Logging;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	public sealed class RegistryUtils
	{
		public static void SetLocalMachineValue( string path, string valueName, object value )
		{
			// An empty path or value name is ignored without error, so nothing is logged or
			// written.
			if ( string.IsNullOrEmpty( path ) || string.IsNullOrEmpty( valueName ) )
			{
				return;
			}

			Logger.Verbose( "Writing HKLM value = " + valueName );

			// Tries the 32-bit view first. If the key does not exist there, the 64-bit view is
			// tried instead. The key is never created, so it must already exist in one of the
			// views.
			using( RegistryKey subKey =
				RegistryKey.OpenBaseKey( RegistryHive.LocalMachine, RegistryView.Registry32 ).OpenSubKey( path, true ) )
			{
				if( subKey == null )
				{
					SetLocalMachineValue64( path, valueName, value );
				}
				else
				{
					subKey.SetValue( valueName, value );
				}
			}
		}

        /// <summary>
        /// used as a fall back if we are unable to write registry values to 32 bit hive.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="valueName"></param>
        /// <param name="value"></param>
        private static void SetLocalMachineValue64( string path, string valueName, object value )
        {
            using (RegistryKey subKey =
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(path, true))
            {
                if (subKey == null)
                {
                    // When the key is missing from both views the write fails with an exception.
                    // The other setters return silently in that case.
                    throw new ArgumentNullException("Unable to set registry value " + value
                                                    + " to " + path);
                }

                subKey.SetValue(valueName, value);
            }
        }


		public static void DeleteLocalMachineValue( string path, string valueName )
		{
			if ( string.IsNullOrEmpty( path ) || string.IsNullOrEmpty( valueName ) )
			{
				return;
			}

			Logger.Verbose( "Deleting HKLM value = " + valueName );

			// Uses the process's default registry view, not an explicit one. A missing key is
			// skipped, but RegistryKey.DeleteValue(string) throws if the key exists and the value
			// does not.
			using( RegistryKey subKey = Registry.LocalMachine.OpenSubKey( path, true ) )
			{
				if( subKey != null )
				{
					subKey.DeleteValue( valueName );
				}
			}
		}

		public static void SetCurrentUserValue( string path, string valueName, object value )
		{
			if ( string.IsNullOrEmpty( path ) || string.IsNullOrEmpty( valueName ) )
			{
				return;
			}

			Logger.Verbose( "Writing HKCU value = " + valueName );

			// A missing HKCU key means nothing is written, because OpenSubKey does not create it.
			using( RegistryKey subKey = Registry.CurrentUser.OpenSubKey( path, true ) )
			{
				if( subKey != null )
				{
					subKey.SetValue( valueName, value );
				}
			}
		}

		public static string GetValue( KeyPath keyPath )
		{
			// Dispatches on the key path type. Any type other than these three throws
			// ArgumentException.
			if( keyPath.Type == KeyPathType.UNINSTALL_KEY )
			{
				return GetUninstallKeyValue( keyPath.InputName, keyPath.ValueName, keyPath.Architecture );
			}
			else if( keyPath.Type == KeyPathType.PATH_KEY )
			{
				return GetValue( keyPath.InputName, keyPath.ValueName, keyPath.Architecture );
			}
			else if( keyPath.Type == KeyPathType.FILE_KEY )
			{
				return GetFileValue( keyPath.InputName, keyPath.ValueName, keyPath.Architecture );
			}
			else
			{
				throw new ArgumentException( "Unknown key path type: " + keyPath.Type );
			}
		}

		/// <summary>
		/// Sentinel value names that GetUninstallKeyValue handles instead of reading a registry
		/// value.
		/// </summary>
		public const string PRODUCT_CODE = "[PRODUCT_CODE]";
		public const string NOT_APPLICABLE = "[NOT_APPLICABLE]";

		public const string UNINSTALL_REG_PATH = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

		public static string GetFileValue( string path, string valueName, KeyPathArchitecture arch )
		{
			// Environment variables in the path are expanded before the file is examined.
			string aPath = EnvironmentUtils.ReplaceEnvironmentVariables( path );

			if ( string.IsNullOrEmpty( valueName ) )
			{
				return string.Empty;
			}

			// Only the name "version" (in any case) reads anything. It returns the file's version
			// resource, and other names give an empty string.
			if( valueName.ToLower() == "version" )
			{
				return FileVersionInfo.GetVersionInfo( aPath ).FileVersion;
			}
			else
			{
				return string.Empty;
			}
		}

		public static string GetValue( string path, string valueName )
		{
			// Defaults to the x86 architecture.
			return GetValue( path, valueName, KeyPathArchitecture.x86 );
		}

		public static string GetValue( string path, string valueName, KeyPathArchitecture arch )
		{
			// The read is done by the IRegistry implementation. What a missing key or value
			// returns depends on that implementation.
			return GetRegistryInterface( arch ).GetValue( path, valueName );
		}

		public static string GetUninstallKeyValue( string productName, string valueName, KeyPathArchitecture arch )
		{
			if ( string.IsNullOrEmpty( productName ) || string.IsNullOrEmpty( valueName ) )
			{
				return string.Empty;
			}

			// NOT_APPLICABLE is echoed back unchanged. PRODUCT_CODE returns the product's
			// uninstall key name itself (fullPath false). Any other name, e.g. "DisplayVersion",
			// is read from the product's full uninstall key path.
			switch( valueName )
			{
				case NOT_APPLICABLE:
					return valueName;
				case PRODUCT_CODE:
					return GetUninstallKeyName( productName, false, arch );
				default:
					return GetValue( GetUninstallKeyName( productName, true, arch ), valueName, arch );
			}
		}

		public static string GetUninstallKeyName( string productName, bool fullPath )
		{
            return GetUninstallKeyName(productName, fullPath, KeyPathArchitecture.x86);
		}

		public static string GetUninstallKeyName( string productName, bool fullPath, KeyPathArchitecture arch )
		{
			return GetRegistryInterface( arch ).GetUninstallKeyName( productName, fullPath, arch );
		}

		public static bool IsPatchInstalled( string productName, string guid )
		{
			const string INSTALLER_PATH = @"SOFTWARE\Classes\Installer\Products\" ;

			try
			{
				// The uninstall key name is the product code. If the product is not found,
				// GetCompressedGuid throws and the outer catch returns false.
				string productCode = GetCompressedGuid( GetUninstallKeyValue( productName, PRODUCT_CODE, KeyPathArchitecture.x86 ) );
				// On a 32-bit OS the default view is used. On a 64-bit OS the 64-bit view is
				// opened explicitly, so a 32-bit process still reads the native installer keys.
				if( !SystemUtils.Is64Bit() )
				{
					using( RegistryKey key = Registry.LocalMachine.OpenSubKey( INSTALLER_PATH + productCode + @"\Patches" ) )
					{
						if( key != null )
						{
							// The patch counts as installed when a value named by the compressed
							// patch GUID holds a non-empty string. A non-string value fails the
							// cast and ends in the outer catch.
							return !String.IsNullOrEmpty((string)key.GetValue( GetCompressedGuid( guid ) ) );
						}

				    }
				}
				else
				{
					using( RegistryKey key =
						RegistryKey.OpenBaseKey( RegistryHive.LocalMachine, RegistryView.Registry64 ).OpenSubKey( INSTALLER_PATH + productCode + @"\Patches"))
					{
					    string val = String.Empty;

					    try
					    {
					        if (key != null) val = (string) key.GetValue(GetCompressedGuid(guid));
					    }
					    catch (NullReferenceException)
					    {
					        val = String.Empty;
					    }
					    return !String.IsNullOrEmpty(val);
					}
				}
			}
			catch( Exception )
			{
			}
			// Reached when the Patches key is missing on a 32-bit OS, or after any exception.
			return false;
		}

		public static string GetCompressedGuid( string code )
		{
			// Braces and dashes are stripped, leaving 32 hex characters. The first three groups
			// (8, 4, 4 characters) are each reversed, and the remaining 16 characters are swapped
			// in pairs. Example: {12345678-ABCD-EF01-2345-6789ABCDEF01} gives
			// 87654321DCBA10FE32547698BADCFE10. Input shorter than 32 characters after stripping
			// throws ArgumentOutOfRangeException.
			string temp = code;

			temp = temp.Replace("{", "");
			temp = temp.Replace("-", "");
			temp = temp.Replace("}", "");

			return ReverseString( temp.Substring( 0, 8 ) ) +
			       ReverseString( temp.Substring( 8, 4 ) ) +
			       ReverseString( temp.Substring( 12, 4 ) ) +
			       ReverseString( temp.Substring( 16, 2 ) ) +
			       ReverseString( temp.Substring( 18, 2 ) ) +
			       ReverseString( temp.Substring( 20, 2 ) ) +
			       ReverseString( temp.Substring( 22, 2 ) ) +
			       ReverseString( temp.Substring( 24, 2 ) ) +
			       ReverseString( temp.Substring( 26, 2 ) ) +
			       ReverseString( temp.Substring( 28, 2 ) ) +
			       ReverseString( temp.Substring( 30, 2 ) );
		}

		public static string ReverseString( string aString )
		{
			// Builds the reversed string one character at a time, e.g. "AB12" becomes "21BA". An
			// empty string returns empty.
			string result = string.Empty;

			for( int i = aString.Length - 1; i >= 0; i-- )
			{
				result = result + aString[i];
			}

			return result;
		}

		/// <summary>
		/// Get the number of keys + values that exist 
		/// under the provided key path 
		/// </summary>
		/// <param name="path">The key path to examine.</param>
		/// <returns>
		/// The count of the number of keys + values that exist 
		/// under the provided key path. If the key does not exists
		/// then 0 is returned.
		/// </returns>

		public static int GetChildCount( string path )
		{
			int retValue = 0;

			// Opened read-only from HKLM. A using block on a null key is allowed and does nothing.
			RegistryKey key = GetRegistryKeyForBit( path );

			using( key )
			{
				if( key != null )
				{
					retValue = key.SubKeyCount + key.ValueCount;
				}
			}

			return retValue;
		}

		/// <summary>
		/// Get the number of MULTI_VALUE entries under the 
		/// provided key path 
		/// </summary>
		/// <param name="path">The key path to examine.</param>
		/// <returns>
		/// The count of the number of MULTI_VALUE entries under the 
		/// provided key path. If the key or value does not exist
		/// then 0 is returned.
		/// </returns>

		public static int GetMultiStringCount( string path, string valueName )
		{
			int retValue = 0;

			RegistryKey key = GetRegistryKeyForBit( path );

			using( key )
			{
				if( key != null )
				{
					// A missing value gives null and a count of 0. A value that is not a
					// multi-string fails the cast and throws.
					string[] multiStrings = (string[])key.GetValue( valueName );

					if( multiStrings != null )
					{
						retValue = multiStrings.Length;
					}
				}
			}

			return retValue;
		}

		private static RegistryKey GetRegistryKeyForBit( string path )
		{
			// Keys are opened read-only. The view choice matches IsPatchInstalled.
			if ( SystemUtils.Is64Bit() )
			{
				return RegistryKey.OpenBaseKey( RegistryHive.LocalMachine, RegistryView.Registry64 ).OpenSubKey( path );
			}
			else
			{
				return Registry.LocalMachine.OpenSubKey( path );
			}
		}

		public static IRegistry GetRegistryInterface( KeyPathArchitecture arch )
		{
			// The arch argument does not select the implementation: every call returns a new
			// RegistryDotNet.
			return new RegistryDotNet();
		}
	}
}

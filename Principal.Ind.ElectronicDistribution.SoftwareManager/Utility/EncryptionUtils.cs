using System;
using System.Security.Cryptography;
using System.Text;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	/// <summary>
	/// Encrypts settings for the current user (DPAPI) as Base64 text; an empty value stays empty.
	/// </summary>
	public sealed class EncryptionUtils
	{
		public static string Encrypt( string value )
		{
			if ( string.IsNullOrEmpty( value ) )
			{
				return string.Empty;
			}

			byte[] data = ProtectedData.Protect( Encoding.UTF8.GetBytes( value ), null, DataProtectionScope.CurrentUser );
			return Convert.ToBase64String( data );
		}

		public static string Decrypt( string value )
		{
			if ( string.IsNullOrEmpty( value ) )
			{
				return string.Empty;
			}

			byte[] data = ProtectedData.Unprotect( Convert.FromBase64String( value ), null, DataProtectionScope.CurrentUser );
			return Encoding.UTF8.GetString( data );
		}
	}
}

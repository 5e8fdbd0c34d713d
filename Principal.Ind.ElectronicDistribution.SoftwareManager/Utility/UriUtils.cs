/*
 * Classifies where a URI points so the caller knows how media will be reached. http and https are
 * INTERNET and UNC file paths are LAN. Local file paths are matched to a drive and classified by
 * drive type. Any other scheme, or an unexpected drive type, throws ArgumentException.
 */
using System;
using System.IO;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	public sealed class UriUtils
	{
		public static MediaType GetMediaType( string sUri )
		{
			// A relative or malformed string makes the Uri constructor throw before any
			// classification.
			Uri uri = new Uri( sUri );
			MediaType retValue = MediaType.UNKNOWN;

			string scheme = uri.Scheme.ToLower();

			if ( scheme == "https" )
			{
				retValue = MediaType.INTERNET;
			}
			else if ( scheme == "http" )
			{
				retValue = MediaType.INTERNET;
			}
			else if ( scheme == "file" )
			{
				// A path such as \\server\share\file is UNC and counts as LAN without checking
				// drives.
				if ( uri.IsUnc )
				{
					retValue = MediaType.LAN;
				}
				else
				{
					// The root is compared, ignoring case, with drive names such as "C:\"; if no drive matches,
					// the result stays UNKNOWN.
					string dir = Directory.GetDirectoryRoot( uri.LocalPath );
					DriveInfo[] drives = DriveInfo.GetDrives();

					for ( int i = 0; i < drives.Length; i++ )
					{
						DriveInfo drive = drives[ i ];

						if ( string.Equals( drive.Name, dir, StringComparison.OrdinalIgnoreCase ) )
						{
							// Network drives give LAN. CD, removable and fixed drives all give
							// REMOVABLE, and any other drive type throws.
							switch( drive.DriveType )
							{
								case DriveType.Network:
									retValue = MediaType.LAN;
									break;
								case DriveType.CDRom:
									retValue = MediaType.REMOVABLE;
									break;
								case DriveType.Removable:
									retValue = MediaType.REMOVABLE;
									break;
								case DriveType.Fixed:
									retValue = MediaType.REMOVABLE;
									break;
								default:
									throw new ArgumentException(
										"Unknown CoreManifestType media:" + drive.DriveType.ToString() );
							}
						}
					}
				}
			}
			else
			{
				// Reached for schemes such as ftp, which are rejected.
				throw new ArgumentException( "CoreManifestUri is an invalid scheme type: " + retValue );
			}

			return retValue;
		}
	}
}

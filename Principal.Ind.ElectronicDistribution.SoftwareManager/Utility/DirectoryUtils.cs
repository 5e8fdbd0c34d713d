using System;
using System.IO;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	public sealed class DirectoryUtils
	{
		/// <summary>
		/// Expands environment variables in the path, creates the folder when it is missing and
		/// returns its full path.
		/// </summary>
		public static string BuildAndValidate( string path )
		{
			if ( string.IsNullOrEmpty( path ) )
			{
				throw new ArgumentException( "No folder given." );
			}

			string fullPath = Path.GetFullPath( EnvironmentUtils.ReplaceEnvironmentVariables( path ) );
			Directory.CreateDirectory( fullPath );
			return fullPath;
		}
	}
}

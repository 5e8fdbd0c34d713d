using System;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	public sealed class EnvironmentUtils
	{
		/// <summary>
		/// Replaces each %VAR% with the value of that environment variable.
		/// </summary>
		public static string ReplaceEnvironmentVariables( string path )
		{
			return Environment.ExpandEnvironmentVariables( path );
		}
	}
}

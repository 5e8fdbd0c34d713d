using System.Diagnostics;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	public sealed class ProcessUtils
	{
		/// <summary>
		/// Starts the process line with its command line and parameters in the working folder, and
		/// waits for it to end when asked.
		/// </summary>
		public static void Start( string processLine, string commandLine, string parameters, string workingDirectory, bool wait )
		{
			ProcessStartInfo info = new ProcessStartInfo( EnvironmentUtils.ReplaceEnvironmentVariables( processLine ),
				( ( commandLine ?? string.Empty ) + " " + ( parameters ?? string.Empty ) ).Trim() );
			info.UseShellExecute = false;
			if ( !string.IsNullOrEmpty( workingDirectory ) )
			{
				info.WorkingDirectory = EnvironmentUtils.ReplaceEnvironmentVariables( workingDirectory );
			}

			using( Process process = Process.Start( info ) )
			{
				if ( wait )
				{
					process.WaitForExit();
				}
			}
		}
	}
}

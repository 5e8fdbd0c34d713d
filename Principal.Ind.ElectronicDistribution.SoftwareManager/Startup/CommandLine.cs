using System;
using System.Diagnostics;
using System.IO;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Startup
{
	/// <summary>
	/// The program's command line: /launch=ProductId starts a product, /restart=true marks the
	/// elevated restart of the program.
	/// </summary>
	public class CommandLine
	{
		public string ProductId { get; private set; }
		public bool Restart { get; private set; }

		public CommandLine(string[] args)
		{
			foreach (string arg in args)
			{
				if (arg.StartsWith("/launch=", StringComparison.OrdinalIgnoreCase))
				{
					ProductId = arg.Substring("/launch=".Length).Trim();
				}
				else if (arg.StartsWith("/restart=", StringComparison.OrdinalIgnoreCase))
				{
					Restart = arg.Substring("/restart=".Length).Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
				}
			}
		}

		public bool IsLaunch()
		{
			return !string.IsNullOrEmpty(ProductId);
		}
	}

	/// <summary>
	/// Starts a file with administrator rights, through the TELTABEXRunAs tool or the UAC prompt.
	/// </summary>
	public class TeltabexElevation
	{
		private const string RUN_AS_TOOL = @"%SystemRoot%\System32\TELTABEXRunAs.exe";

		public string FileName { get; set; }
		public string CommandLine { get; set; }

		/// <summary>
		/// Whether the TELTABEXRunAs tool is on this machine.
		/// </summary>
		public bool IsAvailable()
		{
			return File.Exists(EnvironmentUtils.ReplaceEnvironmentVariables(RUN_AS_TOOL));
		}

		/// <summary>
		/// Runs the TELTABEXRunAs tool on the file.
		/// </summary>
		public void Elevate()
		{
			Process.Start(EnvironmentUtils.ReplaceEnvironmentVariables(RUN_AS_TOOL), "\"" + FileName + "\" " + CommandLine);
		}

		/// <summary>
		/// Starts the file through the UAC prompt (the runas verb).
		/// </summary>
		public void UACElevate()
		{
			ProcessStartInfo info = new ProcessStartInfo(FileName, CommandLine);
			info.UseShellExecute = true;
			info.Verb = "runas";
			Process.Start(info);
		}
	}
}

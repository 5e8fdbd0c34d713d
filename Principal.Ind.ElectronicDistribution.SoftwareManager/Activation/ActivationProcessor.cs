using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Logging;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Scripting;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Activation
{
	/// <summary>
	/// What an activation works on: the folder its file lies in, the target folder, and the
	/// manifest's activation.
	/// </summary>
	public class ActivationArgs
	{
		public string RootUri;
		public string TargetDir;
		public Manifest.Activation Activation;

		public ActivationArgs(string rootUri, string targetDir, Manifest.Activation activation)
		{
			RootUri = rootUri;
			TargetDir = targetDir;
			Activation = activation;
		}

		/// <summary>
		/// The full local path of the activation's file.
		/// </summary>
		public string FilePath
		{
			get { return Path.Combine(new Uri(RootUri).LocalPath, Activation.FileName); }
		}
	}

	/// <summary>
	/// The outcome of an activation; exit codes 3010 and 1641 ask for a restart.
	/// </summary>
	public class ActivationResult
	{
		public bool Success;
		public int ExitCode;
		public bool RestartRequired;

		public ActivationResult(int exitCode)
		{
			ExitCode = exitCode;
			RestartRequired = exitCode == 3010 || exitCode == 1641;
			Success = exitCode == 0 || RestartRequired;
		}
	}

	/// <summary>
	/// Runs the activation of a package with the activator of its type.
	/// </summary>
	public class ActivationProcessor
	{
		public static ActivationResult Activate(ActivationArgs args)
		{
			IActivator activator;
			switch (args.Activation.Type)
			{
				case ActivationType.MSI:
					activator = new MsiActivator();
					break;
				case ActivationType.MSP:
					activator = new MspActivator();
					break;
				case ActivationType.EXE:
					activator = new ExeActivator();
					break;
				default:
					activator = new CustomActivator();
					break;
			}
			Logger.Information("Activating " + args.Activation.Type + " " + args.FilePath);
			ActivationResult result = activator.Execute(args);
			Logger.Information("Activation exit code = " + result.ExitCode);
			return result;
		}

		/// <summary>
		/// Writes for each shortcut a launcher that starts this program with /launch=ProductId, into
		/// the Start Menu programs folder, or the target folder where there is none.
		/// </summary>
		public static void MapShortcuts(ActivationArgs args)
		{
			if (args.Activation == null || args.Activation.Shortcut == null)
			{
				return;
			}
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
			if (string.IsNullOrEmpty(folder))
			{
				folder = args.TargetDir;
			}
			Assembly program = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
			foreach (Shortcut shortcut in args.Activation.Shortcut)
			{
				System.IO.File.WriteAllText(Path.Combine(folder, shortcut.Name + ".cmd"),
					"\"" + program.Location + "\" /launch=" + shortcut.ProductId + Environment.NewLine);
			}
		}

		/// <summary>
		/// Runs a program and waits for its exit code.
		/// </summary>
		internal static ActivationResult Run(string fileName, string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo(fileName, arguments);
			info.UseShellExecute = false;
			using (Process process = Process.Start(info))
			{
				process.WaitForExit();
				return new ActivationResult(process.ExitCode);
			}
		}
	}

	/// <summary>
	/// Installs a Windows Installer package into the target folder.
	/// </summary>
	public class MsiActivator : IActivator
	{
		public ActivationResult Execute(ActivationArgs args)
		{
			return ActivationProcessor.Run("msiexec.exe", "/i \"" + args.FilePath + "\" TARGETDIR=\"" + args.TargetDir + "\" /qn");
		}
	}

	/// <summary>
	/// Applies a Windows Installer patch.
	/// </summary>
	public class MspActivator : IActivator
	{
		public ActivationResult Execute(ActivationArgs args)
		{
			return ActivationProcessor.Run("msiexec.exe", "/p \"" + args.FilePath + "\" /qn");
		}
	}

	/// <summary>
	/// Runs the file with its arguments.
	/// </summary>
	public class ExeActivator : IActivator
	{
		public ActivationResult Execute(ActivationArgs args)
		{
			return ActivationProcessor.Run(args.FilePath, args.Activation.Arguments ?? string.Empty);
		}
	}

	/// <summary>
	/// Copies the file into the target folder.
	/// </summary>
	public class CustomActivator : IActivator
	{
		public ActivationResult Execute(ActivationArgs args)
		{
			System.IO.File.Copy(args.FilePath, Path.Combine(args.TargetDir, Path.GetFileName(args.Activation.FileName)), true);
			return new ActivationResult(0);
		}
	}
}

// Stand-in for Windows Installer (msiexec.exe). A package or patch is a plain text file of Name=Value lines.
// Package: ProductName, ProductCode ({GUID}), Version. Patch: ProductCode or ProductName, PatchCode ({GUID}).
// "/i <package> [TARGETDIR=<dir>] /qn" writes the product's uninstall key; "/p <patch> /qn" registers the patch
// under the product's compressed code, where RegistryUtils.IsPatchInstalled looks for it.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Msiexec
{
	/// <summary>
	/// Installs a stand-in package or applies a stand-in patch; exits 0, or 1603 (fatal error during installation).
	/// </summary>
	public class Program
	{
		private const int ERROR_INSTALL_FAILURE = 1603;

		public static int Main(string[] args)
		{
			try
			{
				Dictionary<string, string> properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				string action = null, file = null;
				for (int i = 0; i < args.Length; i++)
				{
					string option = args[i].ToLowerInvariant();
					if ((option == "/i" || option == "/p") && i + 1 < args.Length)
					{
						action = option;
						file = args[++i];
					}
					else if (args[i].Contains("="))
					{
						properties[args[i].Substring(0, args[i].IndexOf('='))] = args[i].Substring(args[i].IndexOf('=') + 1);
					}
				}
				if (file == null)
				{
					throw new ArgumentException("Usage: msiexec /i <package> [TARGETDIR=<dir>] /qn | /p <patch> /qn");
				}
				foreach (string line in File.ReadAllLines(file))
				{
					if (line.Contains("="))
					{
						properties[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
					}
				}
				if (action == "/i")
				{
					Install(properties);
				}
				else
				{
					Patch(properties, file);
				}
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("msiexec: " + e.Message);
				return ERROR_INSTALL_FAILURE;
			}
		}

		/// <summary>
		/// Writes DisplayName, DisplayVersion and InstallLocation under the uninstall key named by the product code.
		/// </summary>
		private static void Install(Dictionary<string, string> package)
		{
			string code = new Guid(package["ProductCode"]).ToString("B").ToUpperInvariant();
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryUtils.UNINSTALL_REG_PATH + "\\" + code))
			{
				key.SetValue("DisplayName", package["ProductName"]);
				key.SetValue("DisplayVersion", package["Version"]);
				string target;
				key.SetValue("InstallLocation", package.TryGetValue("TARGETDIR", out target) ? target : string.Empty);
			}
		}

		/// <summary>
		/// Registers the patch of an installed product: a value named by the compressed patch code under
		/// SOFTWARE\Classes\Installer\Products\&lt;compressed product code&gt;\Patches.
		/// </summary>
		private static void Patch(Dictionary<string, string> patch, string file)
		{
			string code;
			code = patch.TryGetValue("ProductCode", out code) ? new Guid(code).ToString("B").ToUpperInvariant()
				: RegistryUtils.GetUninstallKeyName(patch["ProductName"], false);
			using (RegistryKey product = Registry.LocalMachine.OpenSubKey(RegistryUtils.UNINSTALL_REG_PATH + "\\" + code))
			{
				if (string.IsNullOrEmpty(code) || product == null)
				{
					throw new InvalidOperationException("The product of this patch is not installed.");
				}
			}
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\Installer\Products\"
				+ RegistryUtils.GetCompressedGuid(code) + @"\Patches"))
			{
				// Value names are case-sensitive under Mono: write the upper-case form that Windows Installer uses.
				string patchCode = new Guid(patch["PatchCode"]).ToString("B").ToUpperInvariant();
				key.SetValue(RegistryUtils.GetCompressedGuid(patchCode), Path.GetFileName(file));
			}
		}
	}
}

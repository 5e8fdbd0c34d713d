/*
 * Answers questions about the running system: administrator role, minimum Windows NT version,
 * whether the OS is 64-bit, and whether a version value read from the registry is at least
 * 7.0.0.0. It also parses dotted version strings into System.Version and can start an immediate
 * restart. Version checks use Environment.OSVersion, where NT 5.1 is the lowest accepted version
 * and major 6 is the Vista-or-later threshold.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;


namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Utility
{
	public sealed class SystemUtils
	{
		public static bool IsAdministrator()
		{
			// Any failure while getting the identity or checking the role yields false, not an
			// exception.
			bool returnValue = false;

			try
			{
				WindowsIdentity identity = WindowsIdentity.GetCurrent();
				WindowsPrincipal principal = new WindowsPrincipal( identity );

				returnValue = principal.IsInRole( WindowsBuiltInRole.Administrator );
			}
			catch( Exception )
			{
			}

			return returnValue;
		}

		public static void ValidateWindowsXPorGreater()
		{
			OperatingSystem os = Environment.OSVersion;

			// Platforms before Win32NT are rejected, as are NT versions below 5.1; for example
			// 5.0 throws and 5.1 passes.
			if ( ( os.Platform < PlatformID.Win32NT ) ||
				 ( ( os.Platform == PlatformID.Win32NT )
					&& ( ( os.Version.Major < 5 ) || ( os.Version.Major == 5 && os.Version.Minor == 0 ) ) ) )
			{
				throw new NotSupportedException( "Only Microsoft Windows XP or greater is supported." );
			}
		}

		public static bool isWindowsVistaOrGreater()
		{
			OperatingSystem os = Environment.OSVersion;
			// True only for NT platforms with major version 6 or higher.
			return ( os.Platform == PlatformID.Win32NT )
				&& ( os.Version.Major >= 6 );
		}

		public static Version GetVersion( string sVersion )
		{
			// Needs at least two numeric parts. Missing build or revision default to 0, e.g.
			// "3.2.5" becomes 3.2.5.0. "3" throws IndexOutOfRangeException and non-numeric parts
			// throw FormatException.
			string[] parts = sVersion.Split( new char[] { '.' } );

			int major = int.Parse( parts[ 0 ] );
			int minor = int.Parse( parts[ 1 ] );
			int build = 0;

			if ( parts.Length >= 3 )
			{
				build = int.Parse( parts[ 2 ] );
			}

			int revision = 0;

			if ( parts.Length >= 4 )
			{
				revision = int.Parse( parts[ 3 ] );
			}

			return new Version( major, minor, build, revision );
		}

		internal bool Is64BitOSChecked;

		public static bool Is64Bit()
		{
			// Check for OS Version >= 5.1 (XP or greater) 
			if ( ( Environment.OSVersion.Version.Major < 5 ) ||
			     ( Environment.OSVersion.Version.Major == 5 &&
			       Environment.OSVersion.Version.Minor < 1 ) )
			{
				return false;
			}

			return Environment.Is64BitOperatingSystem;
		}

		public static void Shutdown()
		{
			// Restarts the machine with no delay (-r -t 0). The call returns without waiting for
			// shutdown.exe.
			Process.Start( "shutdown.exe", "-r -t 0" );
		}

		public static bool IsIE7orGreater()
		{
			string ieVersion =
				RegistryUtils.GetRegistryInterface(KeyPathArchitecture.x86).GetValue(
					@"SOFTWARE\Microsoft\Internet Explorer", "Version");

			if (string.IsNullOrEmpty(ieVersion))
			{
				return false;
			}

			Version version = new Version(ieVersion);
			Version sevenZero = new Version("7.0.0.0");

			return (version >= sevenZero);
		}
	}
}

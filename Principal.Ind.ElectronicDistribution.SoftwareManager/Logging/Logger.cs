using System;
using System.IO;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Logging
{
	/// <summary>
	/// Appends dated lines to SoftwareUpdate.log in Settings.LoggingPath, rolling the file at
	/// Settings.LogSize KB and keeping Settings.LogCount files. A failure to log never reaches the
	/// caller.
	/// </summary>
	public sealed class Logger
	{
		private static readonly object padlock = new object();

		public static void Verbose( string message )
		{
			Write( "VERBOSE", message );
		}

		public static void Information( string message )
		{
			Write( "INFO", message );
		}

		public static void Error( string message )
		{
			Write( "ERROR", message );
		}

		private static void Write( string level, string message )
		{
			try
			{
				lock( padlock )
				{
					string path = Path.Combine( Settings.LoggingPath, "SoftwareUpdate.log" );
					FileInfo file = new FileInfo( path );
					if ( file.Exists && file.Length >= Settings.LogSize * 1024L )
					{
						// SoftwareUpdate.log becomes .1, .1 becomes .2, and the oldest falls away.
						for( int i = Settings.LogCount - 1; i >= 1; i-- )
						{
							string older = path + "." + i;
							if ( i == Settings.LogCount - 1 )
								File.Delete( older );
							else if ( File.Exists( older ) )
								File.Move( older, path + "." + ( i + 1 ) );
						}
						if ( Settings.LogCount > 1 )
							File.Move( path, path + ".1" );
						else
							File.Delete( path );
					}
					File.AppendAllText( path, DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss" ) + " " + level + " " + message + Environment.NewLine );
				}
			}
			catch( Exception )
			{
			}
		}
	}
}

/*
 * Entry point of the update program. Main sets up Windows Forms rendering, asks RunSoftwareUpdate
 * whether the single-instance update UI should run, and shows any exception in an error box.
 * RunSoftwareUpdate first handles a launch command line: it may run an update check, then launches
 * the product and asks about expiry or an available update. Before returning true it requires
 * administrator rights; otherwise it tries a TeltabexElevation script, a UAC relaunch with
 * /restart=true, or shows an insufficient-privileges message.
 */
#region USING

using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs;
using Principal.Ind.ElectronicDistribution.SoftwareUpdate.Properties;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Exceptions;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Startup;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using Logging = Principal.Ind.ElectronicDistribution.SoftwareManager.Logging;

#endregion

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
	public static class Program
	{
		[STAThread]
		public static void Main( string[] args )
		{
			// Both calls must come before any window is created; SetCompatibleTextRenderingDefault
			// throws once a window exists.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );

			try
			{
				// The update UI runs only when RunSoftwareUpdate returns true, which requires the
				// current process to be an administrator.
				if (RunSoftwareUpdate(args))
				{
					new SoftwareUpdateSingleInstance().Run( args );
				}
			}
			catch( OutOfDateException ode )
			{
				MessageBox.Show( ode.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch( StartupException se )
			{
				MessageBox.Show( se.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch( LaunchProductException lpe )
			{
				MessageBox.Show( lpe.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch( Exception e )
			{
				// Exceptions without a dedicated handler are shown through a resource template,
				// with the exception message put in place of {0}.
				MessageBox.Show( (Resources.MSG_UNEXPECTED_ERROR).Replace( "{0}", e.Message ), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Checking for TELTABEXRunAs if privilege check fails is the new flow
		/// </summary>
		private static bool RunSoftwareUpdate( string[] args )
		{
			// Starts true so a start without a launch argument goes straight to the privilege
			// check.
			bool RunSoftwareUpdateIfNeeded = true;
			CommandLine commandLine = new CommandLine( args );

			if( commandLine.IsLaunch() )
			{
				RunSoftwareUpdateIfNeeded = false;

				// parse the commandline and attempt to launch the specified product.  
				// if the product can't be found, ask if they want to look for updates.

				Installer installer = Installer.Instance;
				// Cuts the id at its first dot, so "Abc.Def" gives "Abc" for the check;
				// LaunchProduct still gets the full id.
				string productName = commandLine.ProductId.Contains(".") ?
					commandLine.ProductId.Substring(0, commandLine.ProductId.IndexOf('.')) : commandLine.ProductId;

				bool runSoftwareUpdate = true;

				try
				{	
					// A restart skips this dialog. Any exception from the check or the dialog
					// becomes a LaunchProductException.
					if( installer.SoftwareCheck( productName ) < DateTime.Now && (!commandLine.Restart) )
					{
						CheckingForUpdatesDialog checkingForUpdateDlg = new CheckingForUpdatesDialog();
						checkingForUpdateDlg.DoSourceSearch = true;
						checkingForUpdateDlg.SoftwareId = productName;
						// OK and Cancel both go on to launch; Cancel calls SoftwareCheck again and
						// discards its result. Abort or any other result skips the launch, and the
						// method returns false.
						switch( checkingForUpdateDlg.ShowDialog() )
						{
							case DialogResult.OK:
								runSoftwareUpdate = true;
								break;
							case DialogResult.Cancel:
								installer.SoftwareCheck( productName );
								runSoftwareUpdate = true;
								break;
							case DialogResult.Abort:
								runSoftwareUpdate = false;
								break;
							default:
								runSoftwareUpdate = false;
								break;
						}
					}
				}
				catch
				{
					Logging.Logger.Error("Could not update via shortcut for " + productName);
					throw new LaunchProductException("The application " + productName + " doesn't appear to be installed correctly.  Please run Contoso Software Update - Check For Updates and look under Available Applications.");
				}

				if( runSoftwareUpdate )
				{
					LaunchInfo info = installer.LaunchProduct( commandLine.ProductId );
					// On a restart the product is not started here, because the flag stays true
					// and the update UI follows.
					if (commandLine.Restart)
					{
						RunSoftwareUpdateIfNeeded = true;
					}
					else if (info.Expiration.GetStatus() == ExpirationStatus.OUT_OF_GRACE)
					{
						// The overall status is out of grace; SoftwareStatus only picks whether
						// the wording names the software or the rates.
						string expiration = String.Empty;
						if (info.Expiration.SoftwareStatus == ExpirationStatus.OUT_OF_GRACE)
						{
							expiration = "software has expired.";
						}
						else
						{
							expiration = "rates have expired.";
						}


						DialogResult answer = MessageBox.Show(info.Name + " " + expiration +
							"  You must check for updates before you can continue using this application.  " +
							"Would you like to check for updates now?", Application.ProductName,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						// Answering No returns false without starting the product, since the start
						// below excludes OUT_OF_GRACE.
						RunSoftwareUpdateIfNeeded = DialogResult.Yes == answer;
					}
					else if (info.Expiration.GetStatus() == ExpirationStatus.EXPIRED)
					{
						string expiration = String.Empty;
						if (info.Expiration.SoftwareStatus == ExpirationStatus.EXPIRED)
						{
							// With GraceDays of 3 this reads "will stop functioning in 3 day(s).".
							expiration = "software has expired and will stop functioning in " + info.Expiration.GraceDays + " day(s).";
						}
						else
						{
							expiration = "rates have expired and will stop functioning in " + info.Expiration.RateGraceDays + " day(s).";
						}

						DialogResult answer = MessageBox.Show(info.Name + " " + expiration +
							"  Would you like to check for updates now?", Application.ProductName,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						RunSoftwareUpdateIfNeeded = DialogResult.Yes == answer;
					}
					else if (info.UpdateAvailable)
					{
						DialogResult answer = MessageBox.Show(info.Name + " has an update.  Would you like to install now?", 
							Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						RunSoftwareUpdateIfNeeded = DialogResult.Yes == answer;
					}

					if (!RunSoftwareUpdateIfNeeded)
					{
						//IF NOT EXPIRED OR IN GRACE PERIOD, THEN WE WILL CALL USER
						//RunSoftwareUpdateIfNeeded DIDN'T WANT TO CHECK FOR UPDATES, 
						//SO WE WILL START THE APP
						if (info.Expiration.GetStatus() == ExpirationStatus.NOT_EXPIRED ||
							info.Expiration.GetStatus() == ExpirationStatus.EXPIRED)
						{
							//RUN THE APPLICATION THAT THE USER ASKED TO RUN
							ProcessUtils.Start(info.ProcessLine, info.CommandLine, info.Parameters, info.WorkingDirectory, false);

						}

					}
				}
			}

			if( RunSoftwareUpdateIfNeeded )
			{
				// Even after the user agreed to update, a non-administrator process returns false
				// here; the elevation paths below start a separate process instead.
				RunSoftwareUpdateIfNeeded = SystemUtils.IsAdministrator();
				if( !RunSoftwareUpdateIfNeeded )
				{
					Logging.Logger.Verbose( "Checking if TELTABEXRunAs exists." );
					TeltabexElevation elevate = new TeltabexElevation();
					if( elevate.IsAvailable() )
					{
						elevate.FileName = "R:\\PMI\\PSUPFGSelfElevateInitiate.vbs";
						Logging.Logger.Error(elevate.FileName + " will be elevated.");
						elevate.Elevate();
					}
					else if( SystemUtils.isWindowsVistaOrGreater() )
					{
						elevate.FileName = Application.ExecutablePath;

						// The relaunched copy sees /restart=true, so it skips the check dialog and
						// the expiry prompts.
						elevate.CommandLine = "/restart=true ";
						for(int i = 0; i < args.Length; i++)
						{
							// Each argument is quoted so it parses back unchanged: backslashes
							// before a quote are doubled and the quote escaped, and trailing
							// backslashes are doubled. For example, a"b becomes "a\"b", and
							// C:\dir\ becomes "C:\dir\\".
							elevate.CommandLine += "\"" + Regex.Replace( Regex.Replace( args[i], "(\\\\*)\"", "$1$1\\\"" ), "(\\\\+)$", "$1$1" ) + "\" ";
						}

						Logging.Logger.Error(elevate.FileName + " will be UAC elevated with args. " + elevate.CommandLine);
						elevate.UACElevate();
					}
					else
					{
						// Reached only when the elevation helper is absent and the system is older
						// than Vista.
						Logging.Logger.Error(Resources.MSG_INSUFFICIENT_PRIVILEGES);
						MessageBox.Show( Resources.MSG_INSUFFICIENT_PRIVILEGES, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
				}
			}

			// True only when this process already has administrator rights.
			return RunSoftwareUpdateIfNeeded;
		}

	}

}

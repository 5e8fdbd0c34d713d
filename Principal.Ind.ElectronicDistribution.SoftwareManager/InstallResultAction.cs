/*
 * Install result action codes: not processed 0, download 1, install 2.
 */
namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
	public enum InstallResultAction
	{
	  NOT_PROCESSED = 0,    
	  DOWNLOAD = 1,
	  INSTALL = 2,
	}
}

/*
 * Install-by status codes: enabled is 0 and disabled is 1.
 */
namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
	public enum InstallByStatus
	{
		ENABLED = 0,
		DISABLED = 1
	}
}

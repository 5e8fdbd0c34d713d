/*
 * Single-method contract: an implementer carries out an activation from ActivationArgs and reports
 * it as an ActivationResult.
 */
using Principal.Ind.ElectronicDistribution.SoftwareManager.Activation;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Logging;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Scripting
{
	public interface IActivator
	{
		ActivationResult Execute(ActivationArgs args);
	}
}

using System;

using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
	/// <summary>
	/// Delegate method to communicate selections. 
	/// </summary>
	/// <remarks>
	/// CoreOnly is special in that these methods
	/// are issued without knowledge about the Manifests.
	/// In other words, the user is "picking" based upon
	/// each individual core; if a core upgrade is available
	/// with no patches, CoreOnly will always indicate true.
	/// </remarks>
	/// <param name="e"></param>
	public delegate void SelectionChangeEventHandler(object sender, SelectionChangeEventArgs e);

}

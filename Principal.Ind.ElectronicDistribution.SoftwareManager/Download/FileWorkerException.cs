using System;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Download
{
	/// <summary>
	/// A file of a local or network source cannot be copied.
	/// </summary>
	public class FileWorkerException : Exception
	{
		public FileWorkerException(string message) : base(message) { }
	}
}

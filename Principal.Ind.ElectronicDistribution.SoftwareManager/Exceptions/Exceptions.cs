using System;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Exceptions
{
	/// <summary>
	/// This program is older than its source requires.
	/// </summary>
	public class OutOfDateException : Exception
	{
		public OutOfDateException(string message) : base(message) { }
	}

	/// <summary>
	/// The program cannot start.
	/// </summary>
	public class StartupException : Exception
	{
		public StartupException(string message) : base(message) { }
	}

	/// <summary>
	/// A product cannot be launched.
	/// </summary>
	public class LaunchProductException : Exception
	{
		public LaunchProductException(string message) : base(message) { }
	}

	/// <summary>
	/// No software group of the source has the keycode.
	/// </summary>
	public class KeycodeInvalidException : Exception
	{
		public KeycodeInvalidException(string message) : base(message) { }
	}
}

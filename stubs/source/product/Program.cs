// Stand-in for an installed product (the program a Product entry of the sample source launches): it prints
// and shows the command line and working folder it was started with.
using System;
using System.Windows.Forms;

namespace SampleProduct
{
	/// <summary>
	/// Shows how it was started, as a launched product would receive it.
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			string text = "Command line: " + string.Join(" ", args) + Environment.NewLine
				+ "Working folder: " + Environment.CurrentDirectory;
			Console.WriteLine(text);
			MessageBox.Show(text, "Sample Product");
		}
	}
}

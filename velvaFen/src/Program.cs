/*
 * Runs the main settings form until the user closes it.
 */
using System;
using System.Windows.Forms;

namespace velvaFen
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}

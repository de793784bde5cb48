/*
 * Starts the application with visual styles and GDI text rendering, opening the login form first.
 */
using System;
using System.Windows.Forms;

namespace PRIRAVEL;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(defaultValue: false);
		Application.Run(new frmLogin());
	}
}

/*
 * Starts the application by running the main deployer window on a single-threaded apartment UI
 * thread.
 */
using System;

using System.Windows.Forms;

namespace DevExpress.ASPxThemeDeployer {
	internal static class Program {
		[STAThread]
		static void Main(string[] args) {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmMain());
		}
	}
}

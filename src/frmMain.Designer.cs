using System.Windows.Forms;

namespace DevExpress.ASPxThemeDeployer {
	partial class frmMain {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem miFile;
		private System.Windows.Forms.MenuItem miExit;
		private System.Windows.Forms.MenuItem miHelpSubMenu;
		private System.Windows.Forms.MenuItem miAbout;
		private System.Windows.Forms.MenuItem miHelp;
		private System.Windows.Forms.CheckBox cbGlobalThemes;
		private System.Windows.Forms.CheckBox cbOnlySkins;
		private System.Windows.Forms.CheckBox cbSiteRelatedURLs;
		private System.Windows.Forms.MenuItem miSeparator;
		private System.Windows.Forms.MenuItem miImportCustomThemes;
		private System.Windows.Forms.MenuItem miFileSeparator;
		private System.Windows.Forms.OpenFileDialog ofdAddCustomAssembly;
		private Label lblMvcVersion;
		private ComboBox cmbMvcVersions;
	}
}

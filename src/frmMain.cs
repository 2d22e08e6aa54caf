/*
 * Main window logic: the user picks a site folder, products and themes, and Copy Files passes them
 * to the static ThemesProvider, which extracts theme files into the site's App_Themes or the
 * global Themes folder. Per-site choices live in ThemeDeployerSettings as a recent-sites list that
 * fills the path combo box, is restored when an entry is picked and is saved on close. During a
 * copy, the provider's log callback batches messages and pumps the message loop, so the same
 * button, relabeled Stop, can cancel the run.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Web.Design;
using DevExpress.Web.Internal;

namespace DevExpress.ASPxThemeDeployer {
	public partial class frmMain : System.Windows.Forms.Form {
		public const string IISRegistryPath = @"SOFTWARE\Microsoft\InetStp\";
		public const string IISRegistryKeyName = "PathWWWRoot";
		public const string ThemesSubFolder = "App_Themes";
		public const string ClientSubPath = @"aspnet_client\system_web\2_0_50727";
		public const string GlobalThemesSubFolder = "Themes";
		public const string SitePathLabelText = "Site path:";
		public const string GlobalPathLabelText = "Global path:";
		public const string CopyFilesButtonText = "Copy Files";
		public const string StopButtonText = "Stop";
		/// <summary>
		/// Upper bound on the entries kept in the settings and in the path drop-down list.
		/// </summary>
		public const int SettingsSiteDataCount = 20;
		#region Fields
		ThemeDeployerSettings themeDeployerSettings;
		/// <summary>
		/// Starts true so that the checks set while the lists are being filled do not run the "All"
		/// sync handler; the constructor clears it once filling is done.
		/// </summary>
		bool checkLocked = true;
		/// <summary>
		/// While true, path text changes do not restore saved site options; it stays set until the
		/// constructor has restored state and applied the command-line path.
		/// </summary>
		bool textLocked = true;
		/// <summary>
		/// True while an extraction is running, so a second click on the copy button cancels
		/// instead of starting again.
		/// </summary>
		bool started;
		/// <summary>
		/// Holds log messages not yet shown in teNotes; it starts null, which string concatenation
		/// treats as empty.
		/// </summary>
		string outputBuffer;
		public int bufferAddCount;
		/// <summary>
		/// Number of buffered messages that triggers a write to the notes box, so the whole text
		/// box is not rewritten for every message.
		/// </summary>
		public int BufferFlushCount = 20;
		System.Windows.Forms.Label lblPath;
		System.Windows.Forms.Panel panel1;
		System.Windows.Forms.ComboBox tePath;
		System.Windows.Forms.TextBox teNotes;
		System.Windows.Forms.Button btnCopy;
		System.Windows.Forms.Button btnBrowse;
		System.Windows.Forms.CheckBox cbOverwrite;
		System.Windows.Forms.Label lblProducts;
		System.Windows.Forms.CheckedListBox cblProducts;
		System.Windows.Forms.CheckedListBox cblThemes;
		System.Windows.Forms.Label lblThemes;
		System.Windows.Forms.MainMenu mainMenu1;
		#endregion
		#region Constructor and Destructor
		/// <summary>
		/// Custom assemblies load before FillThemes so their themes appear in the list. The
		/// selection-change handler is attached only after filling, and a path given on the command
		/// line overrides the restored one.
		/// </summary>
		public frmMain() {
			InitializeComponent();
			themeDeployerSettings = new ThemeDeployerSettings(SettingsSiteDataCount);
			LoadCustomAssemblies();
			Text = "ASP.NET Theme Deployer v2023 vol 2";
			lblPath.Text = SitePathLabelText;
			btnCopy.Text = CopyFilesButtonText;
			FillProducts();
			FillThemes();
			FillMvcVersions();
			checkLocked = false;
			tePath.SelectedIndexChanged += new EventHandler(tePath_SelectedIndexChanged);
			RestoreState();
			string path = GetDefaultPathFromAppArgs();
			if(!string.IsNullOrEmpty(path))
				tePath.Text = path;
			textLocked = false;
		}
		#endregion
		#region Properties
		/// <summary>
		/// For example, a site path of C:\Site without global themes gives C:\Site\App_Themes.
		/// </summary>
		public string ThemesDestinationPath { get { return tePath.Text + Path.DirectorySeparatorChar + (cbGlobalThemes.Checked ? GlobalThemesSubFolder : ThemesSubFolder); } }
		/// <summary>
		/// IIS web root joined with the client subfolder; only assigned to the path when
		/// IISInstalled reports a root.
		/// </summary>
		protected string GlobalPath { get { return WWWRootPath + Path.DirectorySeparatorChar + ClientSubPath; } }
		protected string GetDefaultPathFromAppArgs() {
			// Index 0 is the executable itself, so args[1] is the first user-supplied argument.
			string[] args = Environment.GetCommandLineArgs();
			if(args.Length <= 1)
				return string.Empty;
			return args[1];
		}
		protected string WWWRootPath {
			get {
				// Returns an empty string when the key is missing; if the value itself is absent,
				// the cast yields null, which IISInstalled also treats as not installed.
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(IISRegistryPath);
				if(key == null)
					return "";
				else
					using(key)
						return (string)key.GetValue(IISRegistryKeyName);
			}
		}
		public bool IISInstalled {
			get { return !string.IsNullOrEmpty(WWWRootPath); }
		}
		/// <summary>
		/// Fixed at true, so non-public products and themes always start unchecked.
		/// </summary>
		public bool InitialSelectOnlyPublicProductsAndThemes { get { return true; } }
		#endregion
		#region Methods
		/// <summary>
		/// Snapshots the current options into the settings, then moves the name to the top of the
		/// drop-down list. Any duplicates are removed first, and one item is trimmed if needed:
		/// with 20 items and a new name there are briefly 21, and index 20 is dropped.
		/// </summary>
		void AddMRUItem(string name) {
			if(string.IsNullOrEmpty(name))
				return;
			themeDeployerSettings.AddSiteData(CreateSiteData());
			for(int i = tePath.Items.Count - 1; i >= 0; i--) {
				if(tePath.Items[i].Equals(name))
					tePath.Items.RemoveAt(i);
			}
			tePath.Items.Insert(0, name);
			tePath.Text = name;
			if(tePath.Items.Count > SettingsSiteDataCount)
				tePath.Items.RemoveAt(SettingsSiteDataCount);
		}
		void LoadCustomAssemblies() {
			foreach(string path in themeDeployerSettings.CustomAssemblies) {
				LoadCustomAssembly(path);
			}
		}
		/// <summary>
		/// A missing file returns false silently; a load failure shows its message and also returns
		/// false.
		/// </summary>
		bool LoadCustomAssembly(string assemblyPath) {
			if(!File.Exists(assemblyPath))
				return false;
			try {
				ThemesProvider.LoadCustomThemeAssemblyByPath(assemblyPath);
				return true;
			}
			catch(Exception e) {
				MessageBox.Show(this, e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
		void RestoreState() {
			tePath.Items.Clear();
			// With no saved sites, the default checks from FillProducts and FillThemes stay as
			// they are.
			if(themeDeployerSettings.List.Count <= 0) return;
			foreach(SiteData data in themeDeployerSettings.List)
				tePath.Items.Add(data.Name);
			RestoreSiteData(0);
		}
		/// <summary>
		/// Checks are matched by the items' ToString text. Item 0 is "All", so it is set first and
		/// its handler propagates to every item, after which the loop sets each remaining item
		/// individually.
		/// </summary>
		void RestoreSiteData(int index) {
			bool check = false;
			for(int i = 0; i < cblThemes.Items.Count; i++) {
				check = themeDeployerSettings.List[index].Themes.Contains(cblThemes.Items[i].ToString());
				cblThemes.SetItemChecked(i, check);
			}
			for(int i = 0; i < cblProducts.Items.Count; i++) {
				check = themeDeployerSettings.List[index].Products.Contains(cblProducts.Items[i].ToString());
				cblProducts.SetItemChecked(i, check);
			}
			cbGlobalThemes.Checked = themeDeployerSettings.List[index].GlobalThemes;
			tePath.Text = themeDeployerSettings.List[index].Name;
			cbSiteRelatedURLs.Checked = themeDeployerSettings.List[index].SiteRelatedUrls;
			// Site-related URLs do not apply to global themes, so the box is disabled in that
			// case.
			cbSiteRelatedURLs.Enabled = !themeDeployerSettings.List[index].GlobalThemes;
			cbOnlySkins.Checked = themeDeployerSettings.List[index].SkinFilesOnly;
			cbOverwrite.Checked = themeDeployerSettings.List[index].OverwriteFiles;
		}
		/// <summary>
		/// CheckedItems includes the "All" item when it is checked, so its text is saved too and
		/// restored by RestoreSiteData.
		/// </summary>
		SiteData CreateSiteData() {
			SiteData data = new SiteData(tePath.Text);
			foreach(object product in cblProducts.CheckedItems)
				data.Products.Add(product.ToString());
			foreach(object theme in cblThemes.CheckedItems)
				data.Themes.Add(theme.ToString());
			data.GlobalThemes = cbGlobalThemes.Checked;
			data.SiteRelatedUrls = cbSiteRelatedURLs.Checked;
			data.OverwriteFiles = cbOverwrite.Checked;
			data.SkinFilesOnly = cbOnlySkins.Checked;
			return data;
		}
		/// <summary>
		/// Each product is added checked, and a non-public one then unchecks both itself and "All",
		/// so "All" stays checked only if every product is public.
		/// </summary>
		void FillProducts() {
			cblProducts.Items.Add("All", true);
			ThemedProduct[] products = ThemedProducts.GetList();
			for(int i = 0; i < products.Length; i++) {
				cblProducts.Items.Add(products[i], true);
				if(InitialSelectOnlyPublicProductsAndThemes && !products[i].Public) {
					cblProducts.SetItemChecked(0, false);
					cblProducts.SetItemChecked(cblProducts.Items.Count - 1, false);
				}
			}
		}
		void FillThemes() {
			cblThemes.Items.Clear();
			cblThemes.Items.Add("All", true);
			Theme[] themes = Themes.GetList();
			for(int i = 0; i < themes.Length; i++) {
				cblThemes.Items.Add(themes[i], true);
				if(InitialSelectOnlyPublicProductsAndThemes && !themes[i].Public) {
					cblThemes.SetItemChecked(0, false);
					cblThemes.SetItemChecked(cblThemes.Items.Count - 1, false);
				}
			}
		}
		void FillMvcVersions() {
			// Each entry pairs the enum value with its description; DisplayMember "Value" shows
			// the text, and CopyFiles reads back the Key.
			ArrayList enumList = new ArrayList();
			Array enumValues = Enum.GetValues(typeof(MvcAssemblyVersion));
			foreach(Enum enumValue in enumValues) {
				string name = GetEnumDescription(enumValue);
				enumList.Add(new KeyValuePair<MvcAssemblyVersion, string>((MvcAssemblyVersion)enumValue, name));
			}
			cmbMvcVersions.DisplayMember = "Value";
			cmbMvcVersions.DataSource = enumList;
			cmbMvcVersions.SelectedIndex = 0;
		}
		/// <summary>
		/// Falls back to the enum member name when no DescriptionAttribute is present.
		/// </summary>
		string GetEnumDescription(Enum value) {
			System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());
			DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
			if((attributes != null) && (attributes.Length > 0)) {
				return attributes[0].Description;
			}
			return value.ToString();
		}
		void SetNote(string text) {
			teNotes.Text += text;
			// Int32.MaxValue is clamped to the text length, which puts the caret at the end so
			// ScrollToCaret shows the newest line.
			teNotes.SelectionStart = Int32.MaxValue;
			teNotes.ScrollToCaret();
		}
		/// <summary>
		/// Log callback for ThemesProvider. DoEvents keeps the window responsive during extraction
		/// and lets a Stop click reach CopyFiles, which then cancels.
		/// </summary>
		protected void AddToOutputBuffer(string text) {
			outputBuffer += text;
			bufferAddCount++;
			if(bufferAddCount >= BufferFlushCount) {
				bufferAddCount = 0;
				FlushOutputBuffer();
			}
			Application.DoEvents();
		}
		protected void FlushOutputBuffer() {
			SetNote(outputBuffer);
			outputBuffer = "";
		}
		#region Copying..
		protected ThemedProduct[] GetSelectedProducts() {
			List<ThemedProduct> result = new List<ThemedProduct>();
			for(int i = 0; i < cblProducts.Items.Count; i++) {
				// The type test skips the "All" string item at index 0.
				if(cblProducts.GetItemChecked(i) && cblProducts.Items[i] is ThemedProduct)
					result.Add((ThemedProduct)cblProducts.Items[i]);
			}
			return result.ToArray();
		}
		protected string[] GetSelectedThemes() {
			List<string> result = new List<string>();
			// Starts at 1 to skip the "All" item; every later item is a Theme.
			for(int i = 1; i < cblThemes.Items.Count; i++) {
				if(cblThemes.GetItemChecked(i))
					result.Add(((Theme)cblThemes.Items[i]).Name);
			}
			return result.ToArray();
		}
		/// <summary>
		/// The checks run in order and stop at the first failure, leaving one message in the
		/// cleared notes box.
		/// </summary>
		protected bool CheckParameters() {
			if(string.IsNullOrEmpty(tePath.Text)) {
				SetNote("Please specify a site path.\r\n");
				return false;
			}
			if(cblProducts.CheckedItems.Count == 0 || cblThemes.CheckedItems.Count == 0) {
				SetNote("Please select at least one product and at least one theme.\r\n");
				return false;
			}
			if(!Directory.Exists(tePath.Text)) {
				SetNote("The specified path doesn't exist.\r\n");
				return false;
			}
			return true;
		}
		protected void StartCopying(ThemeExtractMode mode) {
			tePath.Enabled = false;
			btnBrowse.Enabled = false;
			cbGlobalThemes.Enabled = false;
			cbSiteRelatedURLs.Enabled = false;
			cblThemes.Enabled = false;
			cblProducts.Enabled = false;
			cbOnlySkins.Enabled = false;
			cbOverwrite.Enabled = false;
			btnCopy.Text = StopButtonText;
			SetNote("Copying started.\r\n");
			started = true;
		}
		/// <summary>
		/// The site-related URLs box is re-enabled only when global themes are off, matching
		/// cbGlobalThemes_CheckedChanged.
		/// </summary>
		protected void EndCopying() {
			started = false;
			tePath.Enabled = true;
			btnBrowse.Enabled = true;
			cbGlobalThemes.Enabled = true;
			cbSiteRelatedURLs.Enabled = !cbGlobalThemes.Checked;
			cblThemes.Enabled = true;
			cblProducts.Enabled = true;
			cbOnlySkins.Enabled = true;
			cbOverwrite.Enabled = true;
			btnCopy.Text = CopyFilesButtonText;
			SetNote(ThemesProvider.ExtractingCanceled ? "Copying aborted.\r\n" : "Copying finished.\r\n");
		}
		protected void CancelCopying() {
			ThemesProvider.CancelExtracting();
		}
		/// <summary>
		/// Runs again while a copy is in progress because of the DoEvents pumping; in that case it
		/// only requests cancellation.
		/// </summary>
		protected void CopyFiles(ThemeExtractMode mode) {
			if(started) {
				CancelCopying();
				return;
			}
			// Cleared before validation so a failure message appears alone.
			teNotes.Text = "";
			if(!CheckParameters()) return;
			StartCopying(mode);
			try {
				// Provider settings are static, so they are assigned on every run before
				// ExtractThemes reads them.
				ResourceManager.MvcAssemblyVersion = ((KeyValuePair<MvcAssemblyVersion, string>)cmbMvcVersions.SelectedItem).Key;
				ThemesProvider.RootThemesFolder = cbGlobalThemes.Checked ? GlobalThemesSubFolder : ThemesSubFolder;
				ThemesProvider.OverwriteExistingFiles = cbOverwrite.Checked;
				ThemesProvider.UseSiteRelatedUrls = cbSiteRelatedURLs.Checked;
				ThemesProvider.LogMethod = new ThemesProviderLogMethod(this.AddToOutputBuffer);
				ThemesProvider.ExtractThemes(tePath.Text + Path.DirectorySeparatorChar, GetSelectedThemes(), GetSelectedProducts(), mode);
				FlushOutputBuffer();
				// Reached only if extraction did not throw; the finally block restores the
				// controls in either case.
				AddMRUItem(tePath.Text);
			}
			finally {
				EndCopying();
			}
		}
		#endregion
		#endregion
		/// <summary>
		/// Persists the recent-sites list and the custom assembly paths gathered during the
		/// session.
		/// </summary>
		void frmMain_FormClosing(object sender, FormClosingEventArgs e) {
			themeDeployerSettings.Save();
		}
		void btnBrowse_Click(object sender, EventArgs e) {
			using(FolderBrowserDialog dlg = new FolderBrowserDialog()) {
				dlg.ShowNewFolderButton = false;
				dlg.Description = "Select site path:";
				dlg.SelectedPath = tePath.Text;
				dlg.ShowNewFolderButton = true;
				// The path text is changed only when the dialog is confirmed.
				if(dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
					tePath.Text = dlg.SelectedPath;
				}
			}
		}
		/// <summary>
		/// Picking a recent site restores the options saved with it; lookup is by the path text,
		/// and -1 means no match.
		/// </summary>
		void tePath_SelectedIndexChanged(object sender, EventArgs e) {
			if(textLocked) return;
			int index = themeDeployerSettings.FindSiteData(tePath.Text);
			if(index > -1)
				RestoreSiteData(index);
		}
		void btnCopyFiles_Click(object sender, EventArgs e) {
			if(cbOnlySkins.Checked)
				CopyFiles(ThemeExtractMode.SkinFilesOnly);
			else
				CopyFiles(ThemeExtractMode.AllResources);
		}
		/// <summary>
		/// Shared by both lists, where item 0 is "All". checkLocked stops the handler from
		/// re-entering through its own SetItemChecked calls. ItemCheck fires before the state
		/// changes, so the clicked item's new value comes from e.NewValue.
		/// </summary>
		void cblList_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e) {
			if(checkLocked) return;
			checkLocked = true;
			try {
				CheckedListBox list = (CheckedListBox)sender;
				// Toggling "All" applies its new state to every other item.
				if(e.Index == 0) {
					for(int i = 1; i < list.Items.Count; i++)
						list.SetItemChecked(i, e.NewValue == CheckState.Checked);
					return;
				}
				bool check = e.NewValue == CheckState.Checked;
				// "All" becomes checked only if the clicked item is being checked and every other
				// item is already checked. For example, with A and B checked, checking C checks
				// "All".
				if(check) {
					for(int i = 1; i < list.Items.Count; i++)
						if(e.Index != i && !list.GetItemChecked(i)) {
							check = false;
							break;
						}
				}
				list.SetItemChecked(0, check);
			}
			finally {
				checkLocked = false;
			}
		}
		void miImportCustomThemes_Click(object sender, EventArgs e) {
			// The path is stored only after the assembly loads, and the theme list is rebuilt to
			// include its themes.
			if(ofdAddCustomAssembly.ShowDialog() == DialogResult.OK && LoadCustomAssembly(ofdAddCustomAssembly.FileName)) {
				themeDeployerSettings.AddCustomAssembly(ofdAddCustomAssembly.FileName);
				FillThemes();
			}
		}
		void miAbout_Click(object sender, System.EventArgs e) {
			AboutDialogHelperBase.ShowAboutToolWindow(
				"ASP.NET Theme Deployer",
				"ASP.NET Theme Deployer enables you to easily copy source files of the selected DevExpress",
				"ASP.NET Themes into a project's App_Theme folder.", "", "", this);
		}
		void miExit_Click(object sender, System.EventArgs e) {
			Close();
		}
		void miHelp_Click(object sender, System.EventArgs e) {
			try {
				string helpFile = Path.Combine(Application.StartupPath, "ASPxThemeDeployer.chm");
				if(!File.Exists(helpFile))
					throw new Exception("Help file not found.");
				Help.ShowHelp(this, helpFile);
			}
			catch(Exception ex) {
				MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		void cbGlobalThemes_CheckedChanged(object sender, EventArgs e) {
			// Blocks tePath_SelectedIndexChanged while the path is replaced, so saved site options
			// do not override this toggle.
			textLocked = true;
			try {
				cbSiteRelatedURLs.Enabled = !cbGlobalThemes.Checked;
				if(cbGlobalThemes.Checked) {
					cbSiteRelatedURLs.Checked = false;
					lblPath.Text = GlobalPathLabelText;
					// Without a registered IIS root, the path is left unchanged; the return still
					// runs the finally block.
					if(IISInstalled) {
						tePath.Text = GlobalPath;
						return;
					}
				}
				else {
					// Returns to the most recent site path, if there is one.
					if(tePath.Items.Count > 0)
						tePath.Text = tePath.Items[0].ToString();
					lblPath.Text = SitePathLabelText;
				}
			}
			finally {
				textLocked = false;
			}
		}
	}
}

/*
 * Creates, lays out and wires up the main form's controls, menus and event handlers.
 */
namespace DevExpress.ASPxThemeDeployer {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    
    
    partial class frmMain {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblPath = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMvcVersion = new System.Windows.Forms.Label();
            this.cmbMvcVersions = new System.Windows.Forms.ComboBox();
            this.cbSiteRelatedURLs = new System.Windows.Forms.CheckBox();
            this.cbOnlySkins = new System.Windows.Forms.CheckBox();
            this.cbOverwrite = new System.Windows.Forms.CheckBox();
            this.cbGlobalThemes = new System.Windows.Forms.CheckBox();
            this.cblThemes = new System.Windows.Forms.CheckedListBox();
            this.lblThemes = new System.Windows.Forms.Label();
            this.lblProducts = new System.Windows.Forms.Label();
            this.cblProducts = new System.Windows.Forms.CheckedListBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.tePath = new System.Windows.Forms.ComboBox();
            this.teNotes = new System.Windows.Forms.TextBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.miFile = new System.Windows.Forms.MenuItem();
            this.miImportCustomThemes = new System.Windows.Forms.MenuItem();
            this.miFileSeparator = new System.Windows.Forms.MenuItem();
            this.miExit = new System.Windows.Forms.MenuItem();
            this.miHelpSubMenu = new System.Windows.Forms.MenuItem();
            this.miHelp = new System.Windows.Forms.MenuItem();
            this.miSeparator = new System.Windows.Forms.MenuItem();
            this.miAbout = new System.Windows.Forms.MenuItem();
            this.ofdAddCustomAssembly = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(-3, 3);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(52, 13);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "Site path:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMvcVersion);
            this.panel1.Controls.Add(this.cmbMvcVersions);
            this.panel1.Controls.Add(this.cbSiteRelatedURLs);
            this.panel1.Controls.Add(this.cbOnlySkins);
            this.panel1.Controls.Add(this.cbOverwrite);
            this.panel1.Controls.Add(this.cbGlobalThemes);
            this.panel1.Controls.Add(this.cblThemes);
            this.panel1.Controls.Add(this.lblThemes);
            this.panel1.Controls.Add(this.lblProducts);
            this.panel1.Controls.Add(this.cblProducts);
            this.panel1.Controls.Add(this.btnBrowse);
            this.panel1.Controls.Add(this.btnCopy);
            this.panel1.Controls.Add(this.tePath);
            this.panel1.Controls.Add(this.lblPath);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(618, 291);
            this.panel1.TabIndex = 0;
            // 
            // lblMvcVersion
            // 
            this.lblMvcVersion.AutoSize = true;
            this.lblMvcVersion.Location = new System.Drawing.Point(476, 30);
            this.lblMvcVersion.Name = "lblMvcVersion";
            this.lblMvcVersion.Size = new System.Drawing.Size(71, 13);
            this.lblMvcVersion.TabIndex = 11;
            this.lblMvcVersion.Text = "MVC version:";
            // 
            // cmbMvcVersions
            // 
            this.cmbMvcVersions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMvcVersions.FormattingEnabled = true;
            this.cmbMvcVersions.Location = new System.Drawing.Point(553, 27);
            this.cmbMvcVersions.Name = "cmbMvcVersions";
            this.cmbMvcVersions.Size = new System.Drawing.Size(65, 21);
            this.cmbMvcVersions.TabIndex = 10;
            // 
            // cbSiteRelatedURLs
            // 
            this.cbSiteRelatedURLs.AutoSize = true;
            this.cbSiteRelatedURLs.Checked = true;
            this.cbSiteRelatedURLs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSiteRelatedURLs.Location = new System.Drawing.Point(174, 29);
            this.cbSiteRelatedURLs.Name = "cbSiteRelatedURLs";
            this.cbSiteRelatedURLs.Size = new System.Drawing.Size(129, 17);
            this.cbSiteRelatedURLs.TabIndex = 9;
            this.cbSiteRelatedURLs.Text = "Use site-related URLs";
            this.cbSiteRelatedURLs.UseVisualStyleBackColor = true;
            // 
            // cbOnlySkins
            // 
            this.cbOnlySkins.Checked = true;
            this.cbOnlySkins.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOnlySkins.Location = new System.Drawing.Point(205, 259);
            this.cbOnlySkins.Name = "cbOnlySkins";
            this.cbOnlySkins.Size = new System.Drawing.Size(90, 26);
            this.cbOnlySkins.TabIndex = 9;
            this.cbOnlySkins.Text = "Only skin files";
            // 
            // cbOverwrite
            // 
            this.cbOverwrite.Checked = true;
            this.cbOverwrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOverwrite.Location = new System.Drawing.Point(301, 259);
            this.cbOverwrite.Name = "cbOverwrite";
            this.cbOverwrite.Size = new System.Drawing.Size(92, 26);
            this.cbOverwrite.TabIndex = 4;
            this.cbOverwrite.Text = "Overwrite files";
            // 
            // cbGlobalThemes
            // 
            this.cbGlobalThemes.AutoSize = true;
            this.cbGlobalThemes.Location = new System.Drawing.Point(55, 29);
            this.cbGlobalThemes.Name = "cbGlobalThemes";
            this.cbGlobalThemes.Size = new System.Drawing.Size(113, 17);
            this.cbGlobalThemes.TabIndex = 8;
            this.cbGlobalThemes.Text = "Use global themes";
            this.cbGlobalThemes.UseVisualStyleBackColor = true;
            this.cbGlobalThemes.CheckedChanged += new System.EventHandler(this.cbGlobalThemes_CheckedChanged);
            // 
            // cblThemes
            // 
            this.cblThemes.CheckOnClick = true;
            this.cblThemes.FormattingEnabled = true;
            this.cblThemes.Location = new System.Drawing.Point(368, 54);
            this.cblThemes.Name = "cblThemes";
            this.cblThemes.Size = new System.Drawing.Size(250, 199);
            this.cblThemes.TabIndex = 3;
            this.cblThemes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cblList_ItemCheck);
            // 
            // lblThemes
            // 
            this.lblThemes.AutoSize = true;
            this.lblThemes.Location = new System.Drawing.Point(314, 54);
            this.lblThemes.Name = "lblThemes";
            this.lblThemes.Size = new System.Drawing.Size(48, 13);
            this.lblThemes.TabIndex = 7;
            this.lblThemes.Text = "Themes:";
            // 
            // lblProducts
            // 
            this.lblProducts.AutoSize = true;
            this.lblProducts.Location = new System.Drawing.Point(-3, 54);
            this.lblProducts.Name = "lblProducts";
            this.lblProducts.Size = new System.Drawing.Size(52, 13);
            this.lblProducts.TabIndex = 6;
            this.lblProducts.Text = "Products:";
            // 
            // cblProducts
            // 
            this.cblProducts.CheckOnClick = true;
            this.cblProducts.FormattingEnabled = true;
            this.cblProducts.Location = new System.Drawing.Point(55, 54);
            this.cblProducts.Name = "cblProducts";
            this.cblProducts.Size = new System.Drawing.Size(240, 199);
            this.cblProducts.TabIndex = 2;
            this.cblProducts.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cblList_ItemCheck);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(580, 0);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(38, 21);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(55, 258);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(144, 26);
            this.btnCopy.TabIndex = 5;
            this.btnCopy.Text = "Copy Files";
            this.btnCopy.Click += new System.EventHandler(this.btnCopyFiles_Click);
            // 
            // tePath
            // 
            this.tePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tePath.Location = new System.Drawing.Point(55, 0);
            this.tePath.MaxDropDownItems = 10;
            this.tePath.Name = "tePath";
            this.tePath.Size = new System.Drawing.Size(519, 21);
            this.tePath.TabIndex = 0;
            // 
            // teNotes
            // 
            this.teNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teNotes.Location = new System.Drawing.Point(8, 299);
            this.teNotes.Multiline = true;
            this.teNotes.Name = "teNotes";
            this.teNotes.ReadOnly = true;
            this.teNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.teNotes.Size = new System.Drawing.Size(618, 146);
            this.teNotes.TabIndex = 6;
            this.teNotes.WordWrap = false;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miFile,
            this.miHelpSubMenu});
            // 
            // miFile
            // 
            this.miFile.Index = 0;
            this.miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miImportCustomThemes,
            this.miFileSeparator,
            this.miExit});
            this.miFile.Text = "&File";
            // 
            // miImportCustomThemes
            // 
            this.miImportCustomThemes.Index = 0;
            this.miImportCustomThemes.Text = "Import Custom Themes...";
            this.miImportCustomThemes.Click += new System.EventHandler(this.miImportCustomThemes_Click);
            // 
            // miFileSeparator
            // 
            this.miFileSeparator.Index = 1;
            this.miFileSeparator.Text = "-";
            // 
            // miExit
            // 
            this.miExit.Index = 2;
            this.miExit.Text = "E&xit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miHelpSubMenu
            // 
            this.miHelpSubMenu.Index = 1;
            this.miHelpSubMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miHelp,
            this.miSeparator,
            this.miAbout});
            this.miHelpSubMenu.Text = "&Help";
            // 
            // miHelp
            // 
            this.miHelp.Index = 0;
            this.miHelp.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.miHelp.Text = "Help";
            this.miHelp.Click += new System.EventHandler(this.miHelp_Click);
            // 
            // miSeparator
            // 
            this.miSeparator.Index = 1;
            this.miSeparator.Text = "-";
            // 
            // miAbout
            // 
            this.miAbout.Index = 2;
            this.miAbout.Text = "&About";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // ofdAddCustomAssembly
            // 
            this.ofdAddCustomAssembly.Filter = "Assembly Files (*.dll)|*.dll|All Files (*.*)|*.*";
            this.ofdAddCustomAssembly.FilterIndex = 0;
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnCopy;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(634, 453);
            this.Controls.Add(this.teNotes);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "frmMain";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Theme Deployer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

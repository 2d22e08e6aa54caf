/*
 * The test points the IIS root registry value at a temp folder and checks that ticking global
 * themes swaps the path box and locks site-related URLs. It restores the earlier value in finally,
 * deleting it if there was none. Writing under HKEY_LOCAL_MACHINE needs rights to that key.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace DevExpress.ASPxThemeDeployer.Tests {
	public class GlobalThemesTests {
		[Fact]
		public void GlobalThemesUseTheIISPathAndItsThemesFolder() {
			string root = Window.NewFolder();
			string site = Window.NewFolder();
			string globalFolder = Path.Combine(root, "aspnet_client", "system_web", "2_0_50727");
			Directory.CreateDirectory(globalFolder);
			RegistryKey key = Registry.LocalMachine.CreateSubKey(frmMain.IISRegistryPath);
			object saved = key.GetValue(frmMain.IISRegistryKeyName);
			key.SetValue(frmMain.IISRegistryKeyName, root);
			try {
				using(Window window = Window.Fresh()) {
					// This first copy puts the site into the recent paths, so picking it later can
					// be checked.
					window.Copy(site);
					CheckBox global = window.Get<CheckBox>("cbGlobalThemes");
					CheckBox siteRelatedUrls = window.Get<CheckBox>("cbSiteRelatedURLs");
					global.Checked = true;
					Assert.Equal("Global path:", window.Get<Label>("lblPath").Text);
					// The global path is the registry root joined with ClientSubPath.
					Assert.Equal(root + Path.DirectorySeparatorChar + frmMain.ClientSubPath, window.Path.Text);
					Assert.False(siteRelatedUrls.Checked);
					Assert.False(siteRelatedUrls.Enabled);
					global.Checked = false;
					Assert.Equal("Site path:", window.Get<Label>("lblPath").Text);
					Assert.Equal(site, window.Path.Text);
					Assert.True(siteRelatedUrls.Enabled);
					global.Checked = true;
					window.Get<Button>("btnCopy").PerformClick();
					Assert.EndsWith("Copying finished.\r\n", window.Notes);
					// In global mode the themes land in a "Themes" folder under the client path
					// rather than in App_Themes.
					Assert.True(File.Exists(Path.Combine(globalFolder, "Themes", "Classic", "Editors", "Editors.skin")));
					Assert.False(siteRelatedUrls.Enabled);
					// After the global copy, the site path has moved to index 1, and picking it
					// turns global mode off.
					window.Path.SelectedIndex = 1;
					Assert.False(global.Checked);
					Assert.Equal(site, window.Path.Text);
				}
			}
			finally {
				if(saved == null)
					key.DeleteValue(frmMain.IISRegistryKeyName);
				else
					key.SetValue(frmMain.IISRegistryKeyName, saved);
				key.Close();
			}
		}
	}
}

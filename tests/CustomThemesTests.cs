/*
 * These tests cover theme assemblies named in the saved settings. Such an assembly is loaded when
 * a window is built without resetting the settings. One test saves a real assembly holding a theme
 * resource, and the other saves a text file, which must give an error box and add no theme.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using Xunit;

namespace DevExpress.ASPxThemeDeployer.Tests {
	public class CustomThemesTests {
		/// <summary>
		/// Resetting first drops assemblies saved by other tests, so the new window loads only this
		/// path.
		/// </summary>
		static void RememberAssembly(string path) {
			new ThemeDeployerSettings(frmMain.SettingsSiteDataCount).Reset();
			ThemeDeployerSettings settings = new ThemeDeployerSettings(frmMain.SettingsSiteDataCount);
			settings.AddCustomAssembly(path);
			settings.Save();
		}

		[Fact]
		public void RememberedThemeAssemblyIsLoadedAtStartAndCopied() {
			string folder = Window.NewFolder();
			string site = Window.NewFolder();
			AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("CustomThemes"), AssemblyBuilderAccess.Save, folder);
			ModuleBuilder module = assembly.DefineDynamicModule("CustomThemes", "CustomThemes.dll");
			module.DefineManifestResource("Themes/Custom/Editors/Editors.skin", new MemoryStream(Encoding.UTF8.GetBytes("<web:Editors ImageUrl=\"{ThemeUrl}Editors/sprite.png\" />")), ResourceAttributes.Public);
			assembly.Save("CustomThemes.dll");
			RememberAssembly(Path.Combine(folder, "CustomThemes.dll"));
			// A plain new Window is used because Fresh would reset the settings and forget the
			// assembly.
			using(Window window = new Window()) {
				// Themes of custom assemblies come after the built-in ones, so Custom is last.
				Assert.Equal("Custom", window.Themes.Items[window.Themes.Items.Count - 1].ToString());
				Window.Choose(window.Themes, "Custom");
				window.Check("cbSiteRelatedURLs", true);
				window.Copy(site);
				string skin = Path.Combine(site, "App_Themes", "Custom", "Editors", "Editors.skin");
				Assert.Equal("<web:Editors ImageUrl=\"~/App_Themes/Custom/Editors/sprite.png\" />", File.ReadAllText(skin));
			}
		}

		[Fact]
		public void AFileThatIsNoAssemblyGivesAnErrorBox() {
			string file = Path.Combine(Window.NewFolder(), "NoAssembly.dll");
			File.WriteAllText(file, "not an assembly");
			RememberAssembly(file);
			Window window = null;
			// The window is built inside the action because its constructor shows the error box.
			// ModalBox reads and closes that box while the constructor waits.
			string[] box = Window.ModalBox(delegate { window = new Window(); });
			using(window) {
				Assert.Equal("Error", box[0]);
				Assert.Contains(file, box[1]);
				Assert.DoesNotContain("NoAssembly", window.Themes.Items.Cast<object>().Select(item => item.ToString()));
			}
		}
	}
}

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Web.Internal;
using Xunit;

namespace DevExpress.ASPxThemeDeployer.Tests {
	public class CopyTests {
		[Fact]
		public void StartListsProductsThemesAndMvcVersions() {
			using(Window window = Window.Fresh()) {
				Assert.StartsWith("ASP.NET Theme Deployer ", window.Form.Text);
				// "All" is added ahead of the catalog's products, and Scheduler is listed even
				// though its product is not public.
				Assert.Equal(new[] { "All", "Editors", "Mvc", "Scheduler" }, window.Products.Items.Cast<object>().Select(item => item.ToString()));
				// Only the public products start checked, so Scheduler is left unchecked.
				Assert.Equal(new[] { "Editors", "Mvc" }, Window.Checked(window.Products));
				// The theme list keeps the provider's order, with built-in themes before custom
				// ones, after the leading "All".
				Assert.Equal(new[] { "All" }.Concat(ThemesProvider.GetThemes()), window.Themes.Items.Cast<object>().Select(item => item.ToString()));
				Assert.Contains("Classic", Window.Checked(window.Themes));
				ComboBox versions = window.Get<ComboBox>("cmbMvcVersions");
				Assert.Equal(Enum.GetValues(typeof(MvcAssemblyVersion)).Length, versions.Items.Count);
				// Index 0 is Mvc52 because the enum lists the newest version first, and the box
				// shows its Description, "5.2".
				Assert.Equal(0, versions.SelectedIndex);
				Assert.Equal("5.2", versions.Text);
			}
		}

		[Fact]
		public void CopySkinFilesOnlyWithThemeRelativeUrls() {
			string site = Window.NewFolder();
			using(Window window = Window.Fresh()) {
				window.Check("cbOnlySkins", true);
				window.Check("cbSiteRelatedURLs", false);
				window.Copy(site);
				string theme = Path.Combine(site, "App_Themes", "Classic");
				string skin = File.ReadAllText(Path.Combine(theme, "Mvc", "Mvc.skin"));
				Assert.Contains("Version=5.2.3.0\"", skin);
				// With site-related URLs off, {ThemeUrl} is replaced by an empty string, so the
				// path stays relative to the theme folder.
				Assert.Contains("CssFilePath=\"Mvc/styles.css\"", skin);
				Assert.True(File.Exists(Path.Combine(site, "App_Themes", "Modern", "Editors", "Editors.skin")));
				// In skin-only mode every resource that is not a .skin file is skipped, styles.css
				// included.
				Assert.False(File.Exists(Path.Combine(theme, "Mvc", "styles.css")));
				// Scheduler is unchecked by default, so no folder is created for it.
				Assert.False(Directory.Exists(Path.Combine(theme, "Scheduler")));
				Assert.StartsWith("Copying started.\r\n", window.Notes);
				Assert.Contains(Path.Combine(theme, "Editors", "Editors.skin"), window.Notes);
				Assert.EndsWith("Copying finished.\r\n", window.Notes);
				// A successful copy puts the site at the top of the recent paths.
				Assert.Equal(site, window.Path.Items[0]);
			}
		}

		[Fact]
		public void CopyAllFilesWithSiteRelatedUrlsAndChosenMvcVersion() {
			string site = Window.NewFolder();
			using(Window window = Window.Fresh()) {
				window.Check("cbOnlySkins", false);
				window.Check("cbSiteRelatedURLs", true);
				window.Get<ComboBox>("cmbMvcVersions").SelectedIndex = 2;
				window.Copy(site);
				string mvc = Path.Combine(site, "App_Themes", "Modern", "Mvc");
				Assert.Contains("Version=4.0.0.0\"", File.ReadAllText(Path.Combine(mvc, "Mvc.skin")));
				// With site-related URLs on, the placeholder becomes "~/App_Themes/Modern/", the
				// root folder and theme with a trailing slash.
				Assert.Contains("url('~/App_Themes/Modern/Mvc/sprite.png')", File.ReadAllText(Path.Combine(mvc, "styles.css")));
				// The .png is neither .skin nor .css, so it must match the embedded resource byte
				// for byte.
				using(Stream image = typeof(ThemesProvider).Assembly.GetManifestResourceStream("Themes/Modern/Mvc/sprite.png"))
					Assert.Equal(new BinaryReader(image).ReadBytes((int)image.Length), File.ReadAllBytes(Path.Combine(mvc, "sprite.png")));
			}
		}

		[Fact]
		public void OverwriteOffKeepsAnExistingFile() {
			string site = Window.NewFolder();
			string skin = Path.Combine(site, "App_Themes", "Classic", "Editors", "Editors.skin");
			Directory.CreateDirectory(Path.GetDirectoryName(skin));
			File.WriteAllText(skin, "mine");
			using(Window window = Window.Fresh()) {
				window.Check("cbOverwrite", false);
				window.Copy(site);
				// With overwrite off, the existing file is only logged as skipped, while the other
				// files are still written.
				Assert.Equal("mine", File.ReadAllText(skin));
				Assert.True(File.Exists(Path.Combine(site, "App_Themes", "Modern", "Editors", "Editors.skin")));
				window.Check("cbOverwrite", true);
				window.Copy(site);
				Assert.NotEqual("mine", File.ReadAllText(skin));
			}
		}

		[Fact]
		public void StopWhileCopyingStopsBeforeTheNextFile() {
			string site = Window.NewFolder();
			using(Window window = Window.Fresh()) {
				Button button = window.Get<Button>("btnCopy");
				string textWhileCopying = null;
				// The queued delegate runs only once the form processes messages during the copy,
				// so it sees the button while it reads "Stop". Clicking it then cancels the copy.
				window.Form.BeginInvoke(new Action(delegate {
					textWhileCopying = button.Text;
					button.PerformClick();
				}));
				window.Copy(site);
				Assert.Equal("Stop", textWhileCopying);
				// Cancelling is checked before each matching resource, so exactly the one file
				// written before the click remains.
				Assert.Single(Directory.GetFiles(site, "*", SearchOption.AllDirectories));
				Assert.EndsWith("Copying aborted.\r\n", window.Notes);
				Assert.Equal("Copy Files", button.Text);
			}
		}

		[Fact]
		public void InputChecksWriteANoteAndCopyNothing() {
			string site = Window.NewFolder();
			using(Window window = Window.Fresh()) {
				// The notes are compared with Equal, not EndsWith, so each attempt must clear the
				// box and write only its own message.
				window.Copy("");
				Assert.Equal("Please specify a site path.\r\n", window.Notes);
				window.Copy(Path.Combine(site, "missing"));
				Assert.Equal("The specified path doesn't exist.\r\n", window.Notes);
				// Choose with no names unchecks every product, "All" included.
				Window.Choose(window.Products);
				window.Copy(site);
				Assert.Equal("Please select at least one product and at least one theme.\r\n", window.Notes);
				// Item 1 is Editors, so products pass and only the empty theme list triggers the
				// message.
				window.Products.SetItemChecked(1, true);
				Window.Choose(window.Themes);
				window.Copy(site);
				Assert.Equal("Please select at least one product and at least one theme.\r\n", window.Notes);
				Assert.Empty(Directory.GetFileSystemEntries(site));
			}
		}
	}
}

/*
 * These tests copy with different choices to two sites and check that each site's products, themes
 * and options are restored when it is picked again. They also check that the list survives a
 * restart and that the "All" item stays in step with the others.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DevExpress.ASPxThemeDeployer.Tests {
	public class RecentSitesTests {
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own two empty folders.
		/// </summary>
		readonly string siteA = Window.NewFolder();
		readonly string siteB = Window.NewFolder();

		/// <summary>
		/// The options differ between the two copies so that restoring the wrong site's choices
		/// shows up in the assertions.
		/// </summary>
		Window CopyToTwoSites() {
			Window window = Window.Fresh();
			Window.Choose(window.Products, "Editors");
			Window.Choose(window.Themes, "Classic");
			window.Check("cbOnlySkins", true);
			window.Check("cbOverwrite", false);
			window.Copy(siteA);
			Window.Choose(window.Products, "Mvc", "Scheduler");
			Window.Choose(window.Themes, "Modern");
			window.Check("cbOnlySkins", false);
			window.Check("cbOverwrite", true);
			window.Copy(siteB);
			return window;
		}

		void AssertChoicesOfB(Window window) {
			Assert.Equal(new[] { "Mvc", "Scheduler" }, Window.Checked(window.Products));
			Assert.Equal(new[] { "Modern" }, Window.Checked(window.Themes));
			Assert.False(window.Get<CheckBox>("cbOnlySkins").Checked);
			Assert.True(window.Get<CheckBox>("cbOverwrite").Checked);
		}

		[Fact]
		public void PickingASiteBringsBackItsChoices() {
			using(Window window = CopyToTwoSites()) {
				// The most recent site comes first.
				Assert.Equal(new object[] { siteB, siteA }, window.Path.Items.Cast<object>());
				window.Path.SelectedIndex = 1;
				Assert.Equal(siteA, window.Path.Text);
				Assert.Equal(new[] { "Editors" }, Window.Checked(window.Products));
				Assert.Equal(new[] { "Classic" }, Window.Checked(window.Themes));
				Assert.True(window.Get<CheckBox>("cbOnlySkins").Checked);
				Assert.False(window.Get<CheckBox>("cbOverwrite").Checked);
				window.Path.SelectedIndex = 0;
				AssertChoicesOfB(window);
			}
		}

		[Fact]
		public void RecentSitesAreSavedOnExitAndComeBack() {
			using(Window window = CopyToTwoSites())
				window.Menu(0, 2).PerformClick();
			// A plain new Window is used so the saved settings are read rather than reset.
			using(Window window = new Window()) {
				Assert.Equal(new object[] { siteB, siteA }, window.Path.Items.Cast<object>());
				AssertChoicesOfB(window);
				window.Path.SelectedIndex = 1;
				Assert.Equal(new[] { "Classic" }, Window.Checked(window.Themes));
			}
		}

		[Fact]
		public void AllChecksAndUnchecksEveryItem() {
			using(Window window = Window.Fresh()) {
				CheckedListBox themes = window.Themes;
				themes.SetItemChecked(0, false);
				Assert.Empty(themes.CheckedItems);
				themes.SetItemChecked(0, true);
				Assert.Equal(themes.Items.Count, themes.CheckedItems.Count);
				// Unchecking one theme also unchecks "All", so two items fewer are checked, for
				// example 5 of 7.
				themes.SetItemChecked(2, false);
				Assert.False(themes.GetItemChecked(0));
				Assert.Equal(themes.Items.Count - 2, themes.CheckedItems.Count);
				// Checking the only unchecked theme again checks "All" too.
				themes.SetItemChecked(2, true);
				Assert.True(themes.GetItemChecked(0));
			}
		}
	}
}

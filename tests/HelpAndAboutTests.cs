/*
 * Checks that the help file ships beside the program and that the About item shows the program's
 * name and description in a box.
 */
using System.IO;
using Xunit;

namespace DevExpress.ASPxThemeDeployer.Tests {
	public class HelpAndAboutTests {
		[Fact]
		public void HelpFileIsBesideTheProgram() {
			// CodeBase is a URI, so it is turned into a local path before taking its folder.
			Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(frmMain).Assembly.CodeBase).LocalPath), "ASPxThemeDeployer.chm")));
		}

		[Fact]
		public void AboutShowsTheNameAndTheDescription() {
			using(Window window = Window.Fresh()) {
				// This is the third item of the second menu.
				string[] box = Window.ModalBox(window.Menu(1, 2).PerformClick);
				Assert.Equal("ASP.NET Theme Deployer", box[0]);
				Assert.Contains("ASP.NET Theme Deployer enables you to easily copy source files of the selected", box[1]);
				Assert.Contains("ASP.NET Themes into a project's App_Theme folder.", box[1]);
			}
		}
	}
}

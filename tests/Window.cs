using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DevExpress.ASPxThemeDeployer.Tests {
	/// <summary>
	/// The main window, created as Program creates it and shown, driven by its controls.
	/// </summary>
	sealed class Window : IDisposable {
		public readonly frmMain Form;
		public Window() {
			Form = new frmMain();
			Form.Show();
			Application.DoEvents();
		}
		public static Window Fresh() {
			new ThemeDeployerSettings(frmMain.SettingsSiteDataCount).Reset();
			return new Window();
		}
		public T Get<T>(string name) where T : Control {
			return (T)Form.Controls.Find(name, true).Single();
		}
		public ComboBox Path { get { return Get<ComboBox>("tePath"); } }
		public CheckedListBox Products { get { return Get<CheckedListBox>("cblProducts"); } }
		public CheckedListBox Themes { get { return Get<CheckedListBox>("cblThemes"); } }
		public string Notes { get { return Get<TextBox>("teNotes").Text; } }
		public void Check(string name, bool value) {
			Get<CheckBox>(name).Checked = value;
		}
		/// <summary>
		/// Checks the named items of a list and unchecks the others, "All" included.
		/// </summary>
		public static void Choose(CheckedListBox list, params string[] items) {
			for(int i = 0; i < list.Items.Count; i++)
				list.SetItemChecked(i, items.Contains(list.Items[i].ToString()));
		}
		public static string[] Checked(CheckedListBox list) {
			return list.CheckedItems.Cast<object>().Select(item => item.ToString()).ToArray();
		}
		public void Copy(string site) {
			Path.Text = site;
			Get<Button>("btnCopy").PerformClick();
		}
		public MenuItem Menu(int menu, int item) {
			return Form.Menu.MenuItems[menu].MenuItems[item];
		}
		/// <summary>
		/// Runs the action, which shows a modal box, and returns the box's caption and text after closing it.
		/// </summary>
		public static string[] ModalBox(Action action) {
			string[] result = null;
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate {
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if(box == null) return;
				timer.Stop();
				string text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
				result = new string[] { box.Text, text };
				box.Close();
			};
			timer.Start();
			action();
			timer.Dispose();
			return result;
		}
		public static string NewFolder() {
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
			Directory.CreateDirectory(path);
			return path;
		}
		public void Dispose() {
			Form.Dispose();
		}
	}
}

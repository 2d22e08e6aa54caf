// Stand-in for the outside control library's About box: a plain message box. See README.md.
namespace DevExpress.Web.Design
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class AboutDialogHelperBase
    {
        public static void ShowAboutToolWindow(string title, string line1, string line2, string line3, string line4, IWin32Window owner)
        {
            List<string> lines = new List<string>();
            foreach (string line in new string[] { line1, line2, line3, line4 })
            {
                if (!string.IsNullOrEmpty(line))
                    lines.Add(line);
            }
            MessageBox.Show(owner, string.Join(Environment.NewLine, lines.ToArray()), title);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvroRen.Example
{
    /// <summary>
    /// The library's example: a window that hosts WELNOBEXWebIE and starts it with the URL given on the
    /// command line.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "WELNOBEXWebIE";
            form.ClientSize = new Size(800, 600);
            WELNOBEXWebIE webIE = new WELNOBEXWebIE();
            webIE.Dock = DockStyle.Fill;
            form.Controls.Add(webIE);
            form.Load += delegate { webIE.Active(args.Length > 0 ? args[0] : ""); };
            Application.Run(form);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZCJS
{
    /// <summary>
    /// Shows the calculation report. The report aligns its columns with spaces, so it is shown in a
    /// fixed-width font.
    /// </summary>
    public class frmShowResult : Form
    {
        public string strShow;
        private TextBox txtShow;

        public frmShowResult()
        {
            txtShow = new TextBox();
            txtShow.Multiline = true;
            txtShow.ReadOnly = true;
            txtShow.WordWrap = false;
            txtShow.ScrollBars = ScrollBars.Both;
            txtShow.Dock = DockStyle.Fill;
            txtShow.Font = new Font(FontFamily.GenericMonospace, 9F);
            Controls.Add(txtShow);
            ClientSize = new Size(760, 520);
            StartPosition = FormStartPosition.CenterParent;
            Text = "计算结果";
            Load += new EventHandler(frmShowResult_Load);
        }

        private void frmShowResult_Load(object sender, EventArgs e)
        {
            txtShow.Text = strShow;
            txtShow.Select(0, 0);
        }
    }
}

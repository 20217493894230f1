using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvroRen
{
    public class WELNOBEXWebIE : UserControl
    {
        private WELNOBEXWebBrowser welnobexWebBrowser1;
        private Panel panelToolSTrip;
        private ToolStrip toolStripWebMain;
        private ToolStripButton tlbHome;
        private ToolStripButton tlbBack;
        private ToolStripButton tlbForward;
        private ToolStripButton tlbRefresh;
        private ToolStripButton tlbStop;
        private ToolStripButton tlbCloseTab;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem tsmiHallOpenUrl;
        private ToolStripMenuItem tsmiSingleLineShow;
        private ToolStripMenuItem tsmiMultiLineShow;
        private ToolStripMenuItem tsmitemIEOpenUrl;

        private IContainer components = null;

        public WELNOBEXWebIE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// components is never assigned, so it stays null; child controls are disposed through
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the panel, tool strip and control until every property is set, so
        /// docking and anchoring are computed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WELNOBEXWebIE));
            this.panelToolSTrip = new Panel();
            this.toolStripWebMain = new ToolStrip();
            this.tlbHome = new ToolStripButton();
            this.tlbBack = new ToolStripButton();
            this.tlbForward = new ToolStripButton();
            this.tlbRefresh = new ToolStripButton();
            this.tlbStop = new ToolStripButton();
            this.tlbCloseTab = new ToolStripButton();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.tsmiHallOpenUrl = new ToolStripMenuItem();
            this.tsmiSingleLineShow = new ToolStripMenuItem();
            this.tsmiMultiLineShow = new ToolStripMenuItem();
            this.tsmitemIEOpenUrl = new ToolStripMenuItem();
            this.welnobexWebBrowser1 = new WELNOBEXWebBrowser();
            this.panelToolSTrip.SuspendLayout();
            this.toolStripWebMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToolSTrip
            // 
            this.panelToolSTrip.BackColor = Color.White;
            this.panelToolSTrip.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelToolSTrip.Controls.Add(this.toolStripWebMain);
            this.panelToolSTrip.Dock = DockStyle.Top;
            this.panelToolSTrip.Location = new Point(0, 0);
            this.panelToolSTrip.Name = "panelToolSTrip";
            this.panelToolSTrip.Size = new Size(384, 25);
            this.panelToolSTrip.TabIndex = 7;
            // 
            // toolStripWebMain
            // 
            this.toolStripWebMain.BackColor = Color.Transparent;
            this.toolStripWebMain.Dock = DockStyle.None;
            this.toolStripWebMain.GripMargin = new Padding(0);
            this.toolStripWebMain.Items.AddRange(new ToolStripItem[] {
                this.tlbHome,
                this.tlbBack,
                this.tlbForward,
                this.tlbRefresh,
                this.tlbStop,
                this.tlbCloseTab,
                this.toolStripDropDownButton1});
            this.toolStripWebMain.Location = new Point(0, 0);
            this.toolStripWebMain.Name = "toolStripWebMain";
            this.toolStripWebMain.Size = new Size(159, 25);
            this.toolStripWebMain.TabIndex = 38;
            this.toolStripWebMain.Text = "toolStrip1";
            // 
            // tlbHome
            // 
            this.tlbHome.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbHome.ImageTransparentColor = Color.Magenta;
            this.tlbHome.Name = "tlbHome";
            this.tlbHome.Size = new Size(23, 22);
            this.tlbHome.Text = "首页";
            // 
            // tlbBack
            // 
            this.tlbBack.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbBack.ImageTransparentColor = Color.Magenta;
            this.tlbBack.Name = "tlbBack";
            this.tlbBack.Size = new Size(23, 22);
            this.tlbBack.Text = "后退";
            // 
            // tlbForward
            // 
            this.tlbForward.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbForward.Image = (Image)resources.GetObject("tlbForward.Image");
            this.tlbForward.ImageTransparentColor = Color.Magenta;
            this.tlbForward.Name = "tlbForward";
            this.tlbForward.Size = new Size(23, 22);
            this.tlbForward.Text = "前进";
            // 
            // tlbRefresh
            // 
            this.tlbRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbRefresh.ImageTransparentColor = Color.Magenta;
            this.tlbRefresh.Name = "tlbRefresh";
            this.tlbRefresh.Size = new Size(23, 22);
            this.tlbRefresh.Text = "刷新";
            // 
            // tlbStop
            // 
            this.tlbStop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbStop.ImageTransparentColor = Color.Magenta;
            this.tlbStop.Name = "tlbStop";
            this.tlbStop.Size = new Size(23, 22);
            this.tlbStop.Text = "停止";
            // 
            // tlbCloseTab
            // 
            this.tlbCloseTab.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbCloseTab.ImageTransparentColor = Color.Magenta;
            this.tlbCloseTab.Name = "tlbCloseTab";
            this.tlbCloseTab.Size = new Size(23, 22);
            this.tlbCloseTab.Text = "关闭";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiHallOpenUrl,
                this.tsmitemIEOpenUrl});
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(13, 22);
            this.toolStripDropDownButton1.Text = "选择打开URL链接的方式";
            // 
            // tsmiHallOpenUrl
            // 
            this.tsmiHallOpenUrl.Checked = true;
            this.tsmiHallOpenUrl.CheckState = CheckState.Checked;
            this.tsmiHallOpenUrl.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiSingleLineShow,
                this.tsmiMultiLineShow});
            this.tsmiHallOpenUrl.Name = "tsmiHallOpenUrl";
            this.tsmiHallOpenUrl.Size = new Size(154, 22);
            this.tsmiHallOpenUrl.Text = "大厅中打开链接";
            // 
            // tsmiSingleLineShow
            // 
            this.tsmiSingleLineShow.Checked = true;
            this.tsmiSingleLineShow.CheckState = CheckState.Checked;
            this.tsmiSingleLineShow.Name = "tsmiSingleLineShow";
            this.tsmiSingleLineShow.Size = new Size(118, 22);
            this.tsmiSingleLineShow.Text = "单行显示";
            // 
            // tsmiMultiLineShow
            // 
            this.tsmiMultiLineShow.Name = "tsmiMultiLineShow";
            this.tsmiMultiLineShow.Size = new Size(118, 22);
            this.tsmiMultiLineShow.Text = "多行显示";
            // 
            // tsmitemIEOpenUrl
            // 
            this.tsmitemIEOpenUrl.Name = "tsmitemIEOpenUrl";
            this.tsmitemIEOpenUrl.Size = new Size(154, 22);
            this.tsmitemIEOpenUrl.Text = "启动IE打开链接";
            // 
            // welnobexWebBrowser1
            // 
            this.welnobexWebBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.welnobexWebBrowser1.Location = new Point(3, 48);
            this.welnobexWebBrowser1.Name = "welnobexWebBrowser1";
            this.welnobexWebBrowser1.Size = new Size(378, 261);
            this.welnobexWebBrowser1.TabIndex = 1;
            // 
            // WELNOBEXWebIE
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelToolSTrip);
            this.Controls.Add(this.welnobexWebBrowser1);
            this.Name = "WELNOBEXWebIE";
            this.Size = new Size(384, 312);
            this.panelToolSTrip.ResumeLayout(false);
            this.panelToolSTrip.PerformLayout();
            this.toolStripWebMain.ResumeLayout(false);
            this.toolStripWebMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

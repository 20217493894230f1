/*
 * A user control that hosts a tabbed browser with a toolbar, a status label and a progress bar
 * above it. The designer method builds the child controls. Active then passes the toolbar buttons,
 * label, progress bar and tab menu to the browser, and only after that calls the browser's own
 * Active with the home URL. Two pairs of menu items act as radio choices: one sets where
 * new-window links open, the other sets whether tab heads wrap.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvroRen
{
    public class WELNOBEXWebIE : UserControl
    {
        /// <summary>
        /// The designer code creates this browser, but it is not linked to the toolbar or status
        /// controls until Active assigns them.
        /// </summary>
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
        private Label lblState;
        private ProgressBar progressBarState;
        private ContextMenuStrip cmsWebTab;
        private ToolStripMenuItem cmsWebTabToolStripSelf;
        private ToolStripMenuItem cmsWebTabCloseOther;

        private IContainer components = null;

        public WELNOBEXWebIE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the browser: hands it the tool bar, the status label, the progress bar and the tab menu,
        /// and opens homeUrl in the first tab.
        /// </summary>
        public void Active(string homeUrl)
        {
            welnobexWebBrowser1.toolStripWeb = toolStripWebMain;
            welnobexWebBrowser1.tlbHome = tlbHome;
            welnobexWebBrowser1.tlbBack = tlbBack;
            welnobexWebBrowser1.tlbForward = tlbForward;
            welnobexWebBrowser1.tlbStop = tlbStop;
            welnobexWebBrowser1.tlbRefresh = tlbRefresh;
            welnobexWebBrowser1.tlbCloseTab = tlbCloseTab;
            welnobexWebBrowser1.lblState = lblState;
            welnobexWebBrowser1.progressBarState = progressBarState;
            welnobexWebBrowser1.cmsWebTab = cmsWebTab;
            // The same tab menu is also set as the right-click menu of the browser's tab control.
            welnobexWebBrowser1.welnobexTabControl1.ContextMenuStrip = cmsWebTab;
            welnobexWebBrowser1.strHomeUrl = homeUrl;
            welnobexWebBrowser1.Active();
        }

        /// <summary>
        /// 大厅中打开链接 opens the links that ask for a new window in a new tab; 启动IE打开链接 in a browser window
        /// of their own.
        /// </summary>
        private void tsmiOpenUrl_Click(object sender, System.EventArgs e)
        {
            // Both items share this handler, and the sender picks the mode. For example, clicking
            // 启动IE打开链接 sets the flag to false, checks that item and unchecks 大厅中打开链接.
            welnobexWebBrowser1.bolOpenUrlInHall = sender == tsmiHallOpenUrl;
            tsmiHallOpenUrl.Checked = welnobexWebBrowser1.bolOpenUrlInHall;
            tsmitemIEOpenUrl.Checked = !welnobexWebBrowser1.bolOpenUrlInHall;
        }

        /// <summary>
        /// 单行显示 shows the tab heads in one row, 多行显示 in as many as they need.
        /// </summary>
        private void tsmiLineShow_Click(object sender, System.EventArgs e)
        {
            // The sender picks the mode here too, so exactly one of the two items ends up checked.
            welnobexWebBrowser1.welnobexTabControl1.Multiline = sender == tsmiMultiLineShow;
            tsmiMultiLineShow.Checked = welnobexWebBrowser1.welnobexTabControl1.Multiline;
            tsmiSingleLineShow.Checked = !welnobexWebBrowser1.welnobexTabControl1.Multiline;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each toolbar button's Tag carries a WebOperator value. The close button starts disabled,
        /// and the single-line items sit under the in-hall item.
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
            this.lblState = new Label();
            this.progressBarState = new ProgressBar();
            this.cmsWebTab = new ContextMenuStrip();
            this.cmsWebTabToolStripSelf = new ToolStripMenuItem();
            this.cmsWebTabCloseOther = new ToolStripMenuItem();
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
            this.tlbHome.Tag = WELNOBEXWebBrowser.WebOperator.Home;
            // 
            // tlbBack
            // 
            this.tlbBack.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbBack.ImageTransparentColor = Color.Magenta;
            this.tlbBack.Name = "tlbBack";
            this.tlbBack.Size = new Size(23, 22);
            this.tlbBack.Text = "后退";
            this.tlbBack.Tag = WELNOBEXWebBrowser.WebOperator.Back;
            // 
            // tlbForward
            // 
            this.tlbForward.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbForward.Image = (Image)resources.GetObject("tlbForward.Image");
            this.tlbForward.ImageTransparentColor = Color.Magenta;
            this.tlbForward.Name = "tlbForward";
            this.tlbForward.Size = new Size(23, 22);
            this.tlbForward.Text = "前进";
            this.tlbForward.Tag = WELNOBEXWebBrowser.WebOperator.ForWard;
            // 
            // tlbRefresh
            // 
            this.tlbRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbRefresh.ImageTransparentColor = Color.Magenta;
            this.tlbRefresh.Name = "tlbRefresh";
            this.tlbRefresh.Size = new Size(23, 22);
            this.tlbRefresh.Text = "刷新";
            this.tlbRefresh.Tag = WELNOBEXWebBrowser.WebOperator.Refresh;
            // 
            // tlbStop
            // 
            this.tlbStop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbStop.ImageTransparentColor = Color.Magenta;
            this.tlbStop.Name = "tlbStop";
            this.tlbStop.Size = new Size(23, 22);
            this.tlbStop.Text = "停止";
            this.tlbStop.Tag = WELNOBEXWebBrowser.WebOperator.Stop;
            // 
            // tlbCloseTab
            // 
            this.tlbCloseTab.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tlbCloseTab.ImageTransparentColor = Color.Magenta;
            this.tlbCloseTab.Name = "tlbCloseTab";
            this.tlbCloseTab.Size = new Size(23, 22);
            this.tlbCloseTab.Text = "关闭";
            this.tlbCloseTab.Tag = WELNOBEXWebBrowser.WebOperator.Close;
            this.tlbCloseTab.Enabled = false;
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
            this.tsmiHallOpenUrl.Click += new System.EventHandler(this.tsmiOpenUrl_Click);
            // 
            // tsmiSingleLineShow
            // 
            this.tsmiSingleLineShow.Checked = true;
            this.tsmiSingleLineShow.CheckState = CheckState.Checked;
            this.tsmiSingleLineShow.Name = "tsmiSingleLineShow";
            this.tsmiSingleLineShow.Size = new Size(118, 22);
            this.tsmiSingleLineShow.Text = "单行显示";
            this.tsmiSingleLineShow.Click += new System.EventHandler(this.tsmiLineShow_Click);
            // 
            // tsmiMultiLineShow
            // 
            this.tsmiMultiLineShow.Name = "tsmiMultiLineShow";
            this.tsmiMultiLineShow.Size = new Size(118, 22);
            this.tsmiMultiLineShow.Text = "多行显示";
            this.tsmiMultiLineShow.Click += new System.EventHandler(this.tsmiLineShow_Click);
            // 
            // tsmitemIEOpenUrl
            // 
            this.tsmitemIEOpenUrl.Name = "tsmitemIEOpenUrl";
            this.tsmitemIEOpenUrl.Size = new Size(154, 22);
            this.tsmitemIEOpenUrl.Text = "启动IE打开链接";
            this.tsmitemIEOpenUrl.Click += new System.EventHandler(this.tsmiOpenUrl_Click);
            // 
            // lblState
            // 
            this.lblState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblState.AutoEllipsis = true;
            this.lblState.Location = new Point(3, 28);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(250, 17);
            this.lblState.TabIndex = 2;
            // 
            // progressBarState
            // 
            this.progressBarState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.progressBarState.Location = new Point(259, 28);
            this.progressBarState.Name = "progressBarState";
            this.progressBarState.Size = new Size(122, 17);
            this.progressBarState.TabIndex = 3;
            // 
            // cmsWebTab
            // 
            this.cmsWebTab.Items.AddRange(new ToolStripItem[] {
                this.cmsWebTabToolStripSelf,
                this.cmsWebTabCloseOther});
            this.cmsWebTab.Name = "cmsWebTab";
            this.cmsWebTabToolStripSelf.Name = "cmsWebTabToolStripSelf";
            this.cmsWebTabToolStripSelf.Text = "关闭";
            this.cmsWebTabCloseOther.Name = "cmsWebTabCloseOther";
            this.cmsWebTabCloseOther.Text = "关闭其他";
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
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.progressBarState);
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

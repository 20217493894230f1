/*
 * Hosts a tabbed web browser in which every tab page holds one ActiveX WebBrowser, and each
 * browser's Tag is a HeWebBrowserTag caching its tab index and back/forward availability.
 * bindEvent attaches one shared set of handlers to every browser. Most handlers update the
 * toolbar, status label and progress bar only when the sender's cached tab index equals the
 * selected index. The host must assign the public toolbar, label, progress bar and menu fields
 * before calling Active, which wires the events, picks the active browser and opens the home URL.
 * Pop-ups and addTabPage add tabs through CreateNewWebBrowser, and a one-time sign-in runs after
 * the first completed page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using SHDocVw;
using mshtml;
using ClientHome.Common;





namespace EvroRen
{
	internal class WELNOBEXWebBrowser : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Each tab page of this control holds exactly one browser; SetActiveWebBrowser looks
		/// inside the selected page to find it.
		/// </summary>
		internal WELNOBEXTabControl welnobexTabControl1;
		
		private AxSHDocVw.AxWebBrowser axWebBrowser1;
		private System.Windows.Forms.TabPage tabPage1;

        /// <summary>
        /// The credentials are handed to loginHtml; both stay null when the parameterless
        /// constructor is used.
        /// </summary>
        private readonly  string strUserName;
        private readonly  string strPassWord;

        /// <summary>
        /// Toolbar items carry one of these values as their Tag, and toolStripWebMain_ItemClicked
        /// switches on it.
        /// </summary>
        public enum WebOperator
        {
            Home = 0,
            Back = 1,
            ForWard,
            Stop,
            Refresh,
            Close,
        }

        /// <summary>
        /// When true, pop-up windows open as new tabs here; when false, each opens in its own Form.
        /// </summary>
        public bool bolOpenUrlInHall = true;
        /// <summary>
        /// Set by SetActiveWebBrowser and used as the target of toolbar commands; it stays null
        /// until Active has run.
        /// </summary>
        public AxSHDocVw.AxWebBrowser _ActiveWebBrowser;
        /// <summary>
        /// These UI fields are assigned by the host, not created here; Active and the handlers
        /// dereference them, so they must be set first.
        /// </summary>
        public System.Windows.Forms.ProgressBar progressBarState;
        public System.Windows.Forms.ToolStrip toolStripWeb;
        public System.Windows.Forms.ContextMenuStrip cmsWebTab;

        public string strDefaultUrl;
        public string strHomeUrl;
        
        /// <summary>
        /// Gates the one-time sign-in in axWebBrowser1_DocumentComplete.
        /// </summary>
        private bool bolFirst = true;
        
        public System.Windows.Forms.Control lblState;
        public System.Windows.Forms.ToolStripItem tlbBack;
        public System.Windows.Forms.ToolStripItem tlbForward;
        public System.Windows.Forms.ToolStripItem tlbStop;
        public System.Windows.Forms.ToolStripItem tlbHome;
        public System.Windows.Forms.ToolStripItem tlbRefresh;
        public System.Windows.Forms.ToolStripButton tlbCloseTab;

        /// <summary>
        /// Chains to the parameterless constructor so the designer controls exist before the
        /// credentials are stored.
        /// </summary>
        public WELNOBEXWebBrowser( string name, string passWord) : this()
        {
            strUserName = name;
            strPassWord = passWord;
        }
        
        public WELNOBEXWebBrowser()
        {
            InitializeComponent();
        }
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void Window_Error(Object sender, HtmlElementErrorEventArgs e)
		{
			// Ignore the error and suppress the error dialog box.
			e.Handled = true;
		}
		/// <summary>
		/// Builds a page and a browser, gives the browser a fresh tag, binds the shared handlers,
		/// then adds and selects the page and returns the browser for navigation.
		/// </summary>
		private AxSHDocVw.AxWebBrowser CreateNewWebBrowser()
		{
			this.welnobexTabControl1.SuspendLayout();

            AxSHDocVw.AxWebBrowser newBrowser = new AxSHDocVw.AxWebBrowser();
			// Every handler casts Tag to HeWebBrowserTag, so a browser without one would throw on
			// its first event.
			newBrowser.Tag = new HeWebBrowserTag();

            System.Windows.Forms.TabPage newPage = new System.Windows.Forms.TabPage();
			
			newPage.Controls.Add(newBrowser);
			newPage.AutoScroll = true;
			
			newBrowser.Dock = System.Windows.Forms.DockStyle.Fill;

			newBrowser.Location = new System.Drawing.Point(-1, -1);

			bindEvent(newBrowser);

			this.welnobexTabControl1.TabPages.Add(newPage);

			// Once Active has wired SelectedIndexChanged, selecting the page runs
			// SetActiveWebBrowser, which records the new tab's index in its tag.
			this.welnobexTabControl1.SelectedTab = newPage;


			// A second tab now exists, so closing one is allowed.
			this.tlbCloseTab.Enabled = true;

			this.welnobexTabControl1.ResumeLayout();

			return newBrowser;
		}
		/// <summary>
		/// The new browser's Application is handed back through ppDisp, so the pop-up loads inside
		/// a new tab, or, when links do not open in the hall, in a window of its own.
		/// </summary>
		private void axWebBrowser1_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			AxSHDocVw.AxWebBrowser newTab;
			if (bolOpenUrlInHall)
			{
				newTab = CreateNewWebBrowser();
			}
			else
			{
                newTab = new AxSHDocVw.AxWebBrowser();
                // The control is sited and created in its window before its properties are set.
                System.Windows.Forms.Form window = new System.Windows.Forms.Form();
                newTab.Dock = System.Windows.Forms.DockStyle.Fill;
                window.Controls.Add(newTab);
                window.Show();
                newTab.RegisterAsBrowser = true;

			}

			// Silent suppresses the browser's own dialog boxes in the new window.
			newTab.Silent = true;
			// Handing back the new browser's Application makes the pop-up load into it rather than
			// into a separate browser process.
			e.ppDisp = newTab.Application;
			
		}
		/// <summary>
		/// Needs a selected tab. It takes the first child whose runtime type name is AxWebBrowser
		/// and leaves everything unchanged if none is found.
		/// </summary>
		private void SetActiveWebBrowser()
		{
			System.Windows.Forms.TabPage oTabPage  = this.welnobexTabControl1.SelectedTab;

			for(int i = 0;i < oTabPage.Controls.Count;i++)
			{
				if (oTabPage.Controls[i].GetType().Name == "AxWebBrowser")
				{
					_ActiveWebBrowser = (AxSHDocVw.AxWebBrowser)oTabPage.Controls[i];

					HeWebBrowserTag oTag = (HeWebBrowserTag)_ActiveWebBrowser.Tag;

					// Tab indices shift when earlier tabs close, so the index is refreshed each
					// time the tab becomes selected; the handlers compare against it.
					oTag._TabIndex = this.welnobexTabControl1.SelectedIndex;

					this.lblState.Text = _ActiveWebBrowser.LocationURL;

					////这里控制工具栏内容的一些显示状态 
					this.tlbBack.Enabled = oTag._CanBack;
					// The back and forward states are restored from the tag, where
					// CommandStateChange cached them even while the tab was hidden.
					this.tlbForward.Enabled = oTag._CanForward;
					return;
				}
			}
		}
		private void tabControlMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetActiveWebBrowser();
		}
		private void axWebBrowser1_NavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
		{
			// Errors from hidden tabs are ignored; for the visible tab the buttons are reset as if
			// loading had ended.
			HeWebBrowserTag tag = (HeWebBrowserTag)((AxSHDocVw.AxWebBrowser)sender).Tag;

			if (tag._TabIndex != this.welnobexTabControl1.SelectedIndex)
				return;

			System.Windows.Forms.Cursor.Current      = System.Windows.Forms.Cursors.Default;

			this.tlbStop.Enabled         = false;
			this.tlbHome.Enabled         = true;
			this.tlbRefresh.Enabled      = true;
		}
		private void axWebBrowser1_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
		{
			// Resets the cursor, the buttons, the bar and the label for the visible tab only.
			HeWebBrowserTag tag = (HeWebBrowserTag)((AxSHDocVw.AxWebBrowser)sender).Tag;

			if (tag._TabIndex != this.welnobexTabControl1.SelectedIndex)
				return;

			System.Windows.Forms.Cursor.Current      = System.Windows.Forms.Cursors.Default;

			this.tlbStop.Enabled         = false;
			this.tlbHome.Enabled         = true;
			this.tlbRefresh.Enabled      = true;

			this.progressBarState.Value  = 0;
			this.lblState.Text           = "";
		}
		private void axWebBrowser1_CommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent e)
		{
			// The back and forward states are cached for every browser, visible or not, so that
			// switching tabs can restore them. Other commands leave the tag as it was.
			AxSHDocVw.AxWebBrowser axWebBrowser = (AxSHDocVw.AxWebBrowser)sender;
			HeWebBrowserTag tag = (HeWebBrowserTag)axWebBrowser.Tag;
			
			switch (e.command)
			{
				case (int)SHDocVw.CommandStateChangeConstants.CSC_NAVIGATEFORWARD:
					tag._CanForward = e.enable;
					break;
				case (int)SHDocVw.CommandStateChangeConstants.CSC_NAVIGATEBACK:
					tag._CanBack = e.enable;
					break;
			}
			axWebBrowser.Tag = tag;
			
			// The toolbar is touched only when the sender is the visible tab.
			if (tag._TabIndex == this.welnobexTabControl1.SelectedIndex)
			{
				this.tlbForward.Enabled = tag._CanForward;
				this.tlbBack.Enabled = tag._CanBack;
			}
		}
		private void axWebBrowser1_TitleChange(object sender, AxSHDocVw.DWebBrowserEvents2_TitleChangeEvent e)
		{
			AxSHDocVw.AxWebBrowser axWebBrowser = (AxSHDocVw.AxWebBrowser)sender;
			// The title goes onto the sender's own tab page, wherever that page now stands.
			axWebBrowser.Parent.Text = e.text;
		}
		private void axWebBrowser1_ProgressChange(object sender, AxSHDocVw.DWebBrowserEvents2_ProgressChangeEvent e)
		{
			AxSHDocVw.AxWebBrowser axWebBrowser = (AxSHDocVw.AxWebBrowser)sender;
			HeWebBrowserTag tag = (HeWebBrowserTag)axWebBrowser.Tag;

			if (tag._TabIndex != this.welnobexTabControl1.SelectedIndex)
				return;

			this.progressBarState.Visible = true;

			// Browsers report progress of -1 or 0 when a download ends, so only positive pairs
			// move the bar. The progress is the total so far, so it becomes the bar's Value,
			// capped at Maximum: progress 40, max 100 gives 40.
			if (e.progress > 0 && e.progressMax > 0)
			{
				// Maximum is set before Value so the capped value is always in range; for example,
				// progress 150 with max 100 gives 100.
				this.progressBarState.Maximum = e.progressMax; 
				this.progressBarState.Value = Math.Min(e.progress, e.progressMax);
			}
			else if (axWebBrowser.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)
			{
				this.progressBarState.Value = 0; 
				this.progressBarState.Visible = false;
			}
		}
		private void axWebBrowser1_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
            // A script request to close is matched only by this exact text. It closes the selected
            // tab and cancels the navigation, and the check runs before the visible-tab filter, so
            // any tab can trigger it.
            if (e.uRL.ToString().Equals ("javascript:window.close()"))
            {
                closeSelectedTab();
                e.cancel = true;
                return;
            }

            HeWebBrowserTag tag = (HeWebBrowserTag)((AxSHDocVw.AxWebBrowser)sender).Tag;

            // For the visible tab, Stop is enabled and the label shows loading until
            // NavigateComplete2 or NavigateError resets it.
            if (tag._TabIndex != this.welnobexTabControl1.SelectedIndex)
                return;

            this.tlbStop.Enabled = true;
            this.lblState.Text = "Loading...";
		}
		private void axWebBrowser1_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			
			// DocumentComplete can fire more than once per page, so work is done only once the
			// active browser reports complete.
			if (_ActiveWebBrowser.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)
			{
				HeWebBrowserTag tag = (HeWebBrowserTag)this._ActiveWebBrowser.Tag;

				if (tag._TabIndex == this.welnobexTabControl1.SelectedIndex)
				{
					this.lblState.Text = _ActiveWebBrowser.LocationURL;
				}
                this.progressBarState.Value = 0;
                this.progressBarState.Visible = false;

				// Long titles are cut to 12 characters plus "..."; for example, a 20-character
				// title becomes 15 characters. A later TitleChange writes the full title back.
				if (this.welnobexTabControl1.SelectedTab.Text.Length > 12)
				{
					this.welnobexTabControl1.SelectedTab.Text = this.welnobexTabControl1.SelectedTab.Text.Remove(12) + "...";
				}

                // Sign-in runs once, after the first fully loaded page. The flag is cleared only
                // after loginHtml returns, so if it throws, sign-in is tried again on the next
                // completed page.
                if (this.bolFirst)
                {
                    loginHtml();
                    this.bolFirst = false;
                }
			}
		}
		private void axWebBrowser1_StatusTextChange(object sender, AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEvent e)
		{
			// Status text from hidden tabs clears the label rather than showing text from a page
			// the user can't see.
			AxSHDocVw.AxWebBrowser axWebBrowser = (AxSHDocVw.AxWebBrowser)sender;
			HeWebBrowserTag tag = (HeWebBrowserTag)axWebBrowser.Tag;

			if (tag._TabIndex != this.welnobexTabControl1.SelectedIndex)
				this.lblState.Text = "";
			else
				this.lblState.Text = e.text;
		}
		private void loginHtml()
		{
            // Sign-in always targets the first tab's browser and uses the stored credentials.
            HtmlInteractive interactive = new HtmlInteractive(this.axWebBrowser1);
            interactive.LoginTuMuKeJiHtml(strUserName, strPassWord);
		
		}
		//事件注册
		private void bindEvent(AxSHDocVw.AxWebBrowser axWebBrowser)
		{

			// One handler set is shared by every browser, and handlers tell browsers apart only by
			// sender and its tag. Binding the same browser twice would run each handler twice.
			axWebBrowser.BeforeNavigate2 +=new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(axWebBrowser1_BeforeNavigate2);
			axWebBrowser.ProgressChange +=new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(axWebBrowser1_ProgressChange);
			axWebBrowser.StatusTextChange +=new AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEventHandler(axWebBrowser1_StatusTextChange);
			axWebBrowser.NavigateError +=new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(axWebBrowser1_NavigateError); 
			axWebBrowser.CommandStateChange +=new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(axWebBrowser1_CommandStateChange);
			axWebBrowser.TitleChange +=new AxSHDocVw.DWebBrowserEvents2_TitleChangeEventHandler(axWebBrowser1_TitleChange);
			axWebBrowser.NavigateComplete2 +=new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(axWebBrowser1_NavigateComplete2);
			axWebBrowser.DocumentComplete +=new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(axWebBrowser1_DocumentComplete);
			axWebBrowser.NewWindow2 +=new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(axWebBrowser1_NewWindow2);
		}
		/// <summary>
		/// Call once, after the public UI fields are set. SetActiveWebBrowser must run before the
		/// navigation so that _ActiveWebBrowser is non-null.
		/// </summary>
		public void Active()
		{
			bindEvent(axWebBrowser1);
			//tab页切换
            this.toolStripWeb.ItemClicked += new ToolStripItemClickedEventHandler(toolStripWebMain_ItemClicked);
			this.welnobexTabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
			this.cmsWebTab.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(cmsWebTab_ItemClicked);
			SetActiveWebBrowser();
			WELNOBEXWebBrowser.openWebBrowserURL(_ActiveWebBrowser, strHomeUrl);
            this.progressBarState.Visible = false;
		}

		/// <summary>
		/// Builds the first tab page and its browser, restoring the browser's state from the
		/// resource entry.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WELNOBEXWebBrowser));
            this.welnobexTabControl1 = new EvroRen.WELNOBEXTabControl();
            this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
            this.SuspendLayout();

            welnobexTabControl1.SelectedPageHeadBackColor = System.Drawing.Color.Empty;
            welnobexTabControl1.UnSelectedPageHeadBackColor = System.Drawing.Color.Empty;
            this.welnobexTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.welnobexTabControl1.Location = new System.Drawing.Point(0, 0);
            this.welnobexTabControl1.Name = "welnobexTabControl1";
            this.welnobexTabControl1.SelectedIndex = 0;
            this.welnobexTabControl1.Size = new System.Drawing.Size(436, 312);
            this.welnobexTabControl1.TabIndex = 2;
            this.welnobexTabControl1.BackColor = System.Drawing.Color.Empty;
            // 
            // axWebBrowser1
            // 
            this.axWebBrowser1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.axWebBrowser1.Enabled = true;
            // The first tab's browser; every browser's Tag is a HeWebBrowserTag.
            this.axWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWebBrowser1.Tag = new HeWebBrowserTag();
            this.axWebBrowser1.Location = new System.Drawing.Point(0, 22);
            this.axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
            this.axWebBrowser1.Size = new System.Drawing.Size(436, 290);
            this.axWebBrowser1.TabIndex = 3;
            // 
            // WELNOBEXWebBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.tabPage1.Controls.Add(this.axWebBrowser1);
            this.welnobexTabControl1.TabPages.Add(this.tabPage1);
            this.Controls.Add(this.welnobexTabControl1);
            this.Name = "WELNOBEXWebBrowser";
            this.Size = new System.Drawing.Size(436, 312);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion




        /// <summary>
        /// An empty URL returns without navigating, and any exception from Navigate is shown in an
        /// error box instead of propagating.
        /// </summary>
        public static void openWebBrowserURL(AxSHDocVw.AxWebBrowser webBrowser, string strUrl)
        {
            if (strUrl == "")
            {
                return;
            }
            try
            {
                // Navigate takes its optional COM arguments by ref. The flags are null, and a
                // single empty-string object serves for the target frame, the post data and the
                // headers.
                object o1 = null;
                object o2 = "";
                webBrowser.Navigate(strUrl, ref o1, ref o2, ref o2, ref o2);
            }
            catch (Exception exp)
            {
                Common.MsgBoxError("打开URL异常" + exp.ToString());
            }
        }
        /// <summary>
        /// 添加TABPAGE
        /// </summary>
        public void addTabPage(string tabPageName, string webUrl)
        {
            for (int i = 0; i < this.welnobexTabControl1.TabCount; i++)
            {
                // Matches the name given when the tab was added, which the page title does not
                // replace.
                if (tabPageName.Equals(this.welnobexTabControl1.TabPages[i].Name))
                {
                    this.welnobexTabControl1.TabPages[i].Focus();
                    this.welnobexTabControl1.SelectedTab = this.welnobexTabControl1.TabPages[i];
                    return;
                }
            }
            AxSHDocVw.AxWebBrowser webBrowser =  CreateNewWebBrowser();
            // The browser's Parent is the tab page just created by CreateNewWebBrowser.
            webBrowser.Parent.Name = tabPageName;
            openWebBrowserURL(webBrowser, webUrl);
        }
        /// <summary>
        /// 关闭页签事件的处理
        /// </summary>
        private void closeSelectedTab()
        {
            // The last remaining tab is never closed; disposing the page removes it from the tab
            // control.
            if (this.welnobexTabControl1.TabCount != 1)
            {
                this.welnobexTabControl1.SelectedTab.Dispose();
            }
            // The close button stays enabled only while more than one tab remains.
            this.tlbCloseTab.Enabled = this.welnobexTabControl1.TabCount > 1;
        }
        private void toolStripWebMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            // The finally block restores the cursor even when the method returns early or a
            // command throws.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Items without a Tag, such as separators or labels, do nothing.
                if (e.ClickedItem.Tag == null)
                {
                    return;
                }
                // A Tag that is not a boxed WebOperator or int throws InvalidCastException, which
                // the catch reports in an error box.
                switch ((WebOperator)e.ClickedItem.Tag)
                {
                    case WebOperator.Home:
                        openWebBrowserURL(this._ActiveWebBrowser,this.strHomeUrl);
                        break;
                    case WebOperator.Back:
                        this._ActiveWebBrowser.GoBack();
                        break;
                    case WebOperator.ForWard:
                        this._ActiveWebBrowser.GoForward();
                        break;
                    case WebOperator.Refresh:
                        object flags = 3;
                        this._ActiveWebBrowser.Refresh2(ref flags);
                        break;
                    case WebOperator.Stop:
                        this._ActiveWebBrowser.Stop();
                        this.lblState.Text = "Stopped";
                        this.progressBarState.Value = 0;
                        break;
                    case WebOperator.Close:
                        closeSelectedTab();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e1)
            {
                Common.MsgBoxError("操作失败" + e1.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
		}
		private void cmsWebTab_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			// Menu items are told apart by Name; unknown names return at once without touching the
			// close button.
			switch (e.ClickedItem.Name)
			{
				case "cmsWebTabToolStripSelf":
					closeSelectedTab();
					break;
				case "cmsWebTabCloseOther":
					foreach(System.Windows.Forms.TabPage currentPage in this.welnobexTabControl1.TabPages)
					{
						// Every page except the selected one is disposed, and a single remaining
						// tab is always kept.
						if (!(this.welnobexTabControl1.TabCount == 1 || this.welnobexTabControl1.SelectedTab == currentPage))
							currentPage.Dispose();
					}
					break;
				default:
				return;
			}
			// Both menu actions can change the tab count, so the close button is re-evaluated once
			// afterwards.
			this.tlbCloseTab.Enabled = this.welnobexTabControl1.TabCount>1;

		}
    }


}

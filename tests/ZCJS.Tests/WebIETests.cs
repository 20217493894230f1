/*
 * Exercises the tabbed browser control against small HTML pages written to a fresh temporary
 * folder, and xUnit makes a new instance for each test, so every test gets its own pages and host
 * form. Start adds a WELNOBEXWebIE to the host form, finds its inner WELNOBEXWebBrowser, and pumps
 * the message loop until the home page is the active location. Most tests then navigate with Go or
 * press tool bar items through Click. Because navigation events come back through the message
 * loop, tests wait with Ui.Pump or Settle before reading state. SignIn instead hosts a bare
 * WELNOBEXWebBrowser and fills its public fields itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using EvroRen;
using Xunit;

/// <summary>
/// The tabbed browser control's jobs, on local pages, through WELNOBEXWebIE as a host starts it, or through
/// WELNOBEXWebBrowser for its internal calls.
/// </summary>
public class WebIETests : IDisposable
{
    /// <summary>
    /// There is one host form per test instance, and Dispose releases it together with whichever
    /// control Start or SignIn added.
    /// </summary>
    private readonly Form host = new Form();
    /// <summary>
    /// A unique folder per instance keeps tests from reading each other's pages; the N format gives
    /// 32 hex digits with no hyphens.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "webie-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Only Start sets webIE and browser, and Tabs, Location, Item and Status dereference them, so
    /// those helpers work only after Start.
    /// </summary>
    private WELNOBEXWebIE webIE;
    private WELNOBEXWebBrowser browser;

    /// <summary>
    /// Writes the four pages the tests use. home links to page2, and signin and welcome each hold a
    /// form with a user text field and a pass password field that submits to the other page, so a
    /// GET submission adds ?user=...&amp;pass=... to the target URL.
    /// </summary>
    public WebIETests()
    {
        Directory.CreateDirectory(folder);
        Page("home.html", "Quarterly Report 2026", "<a href='page2.html'>next</a>");
        Page("page2.html", "Second", "");
        Page("signin.html", "Sign in", "<form action='welcome.html'><input type='text' name='user'><input type='password' name='pass'></form>");
        Page("welcome.html", "Welcome", "<form action='signin.html'><input type='text' name='user'><input type='password' name='pass'></form>");
    }

    /// <summary>
    /// The host is disposed first, then the folder is removed with every page in it.
    /// </summary>
    public void Dispose()
    {
        host.Dispose();
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// The title element becomes the tab's text. Calling this again on an existing name overwrites
    /// the file, which ToolBarMovesThroughTheHistory uses to change a page before a refresh.
    /// </summary>
    private void Page(string name, string title, string body)
    {
        File.WriteAllText(Path.Combine(folder, name), "<html><head><title>" + title + "</title></head><body>" + body + "</body></html>");
    }

    /// <summary>
    /// Gives the page's absolute file URI, the form the tests compare against LocationURL and
    /// against the status label.
    /// </summary>
    private string Url(string name)
    {
        return new Uri(Path.Combine(folder, name)).AbsoluteUri;
    }

    private TabControl Tabs { get { return browser.welnobexTabControl1; } }
    /// <summary>
    /// Reads the LocationURL of whichever browser the control currently treats as active, which
    /// changes as tabs are added, selected or closed.
    /// </summary>
    private string Location { get { return browser._ActiveWebBrowser.LocationURL; } }

    private ToolStripItem Item(string name)
    {
        // Single requires exactly one ToolStrip anywhere under the control. Items are then looked
        // up by name, and an unknown name gives null.
        return Ui.Descendants(webIE).OfType<ToolStrip>().Single().Items[name];
    }

    /// <summary>
    /// Clicks an enabled tool bar or menu item as the mouse does: its strip raises ItemClicked.
    /// </summary>
    private static void Click(ToolStripItem item)
    {
        // A disabled item is skipped without error, so clicking a disabled button simply changes
        // nothing.
        if (item.Enabled)
        {
            // OnItemClicked is protected on ToolStrip, so it is invoked by reflection with the
            // item in the event arguments.
            Ui.Call(item.Owner, "OnItemClicked", new ToolStripItemClickedEventArgs(item));
        }
    }

    /// <summary>
    /// Ui.Find throws unless exactly one control under the WELNOBEXWebIE carries the name.
    /// </summary>
    private Control Status(string name)
    {
        return Ui.Find<Control>(webIE, name);
    }

    /// <summary>
    /// The control is added to a shown host before Active is called. browser is looked up before
    /// the pump because Location reads it, and the pump fails the test if the home page is not
    /// active within ten seconds.
    /// </summary>
    private void Start(string home = "home.html")
    {
        webIE = new WELNOBEXWebIE();
        host.Controls.Add(webIE);
        host.Show();
        browser = Ui.Find<WELNOBEXWebBrowser>(webIE, "welnobexWebBrowser1");
        webIE.Active(Url(home));
        Ui.Pump(() => Location == Url(home));
    }

    /// <summary>
    /// Navigate takes its optional arguments by reference, so flags and a null local are passed as
    /// refs. flags defaults to null; the pop-up test passes 1 and expects a new tab or window.
    /// </summary>
    private void Go(string url, object flags = null)
    {
        object none = null;
        browser._ActiveWebBrowser.Navigate(url, ref flags, ref none, ref none, ref none);
    }

    /// <summary>
    /// Gives the message loop time to raise a navigation's events, which a local file gives in far less.
    /// </summary>
    private static void Settle(int milliseconds = 300)
    {
        // Unlike Ui.Pump, this always waits the full time and asserts nothing, which suits checks
        // that something did not happen; the 10 ms sleep keeps the loop from spinning.
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    [Fact]
    public void StartOpensTheHomePageInTheFirstTab()
    {
        Start();
        Assert.Equal(1, Tabs.TabCount);
        // The tab text is the title cut to twelve characters plus an ellipsis: "Quarterly Report
        // 2026" keeps "Quarterly Re" (nine letters, a space, then R and e). The six-letter
        // "Second" elsewhere shows whole.
        Assert.Equal("Quarterly Re...", Tabs.TabPages[0].Text);
        Assert.Equal(Url("home.html"), Status("lblState").Text);
        Assert.False(Status("progressBarState").Visible);
        Assert.False(Item("tlbBack").Enabled);
    }

    [Fact]
    public void ToolBarMovesThroughTheHistory()
    {
        Start();
        // Go does not wait, so each step pumps until the location changes before reading the
        // buttons.
        Go(Url("page2.html"));
        Ui.Pump(() => Location == Url("page2.html"));
        Assert.Equal("Second", Tabs.TabPages[0].Text);
        Assert.True(Item("tlbBack").Enabled);
        Assert.False(Item("tlbForward").Enabled);

        Click(Item("tlbBack"));
        Ui.Pump(() => Location == Url("home.html"));
        Assert.True(Item("tlbForward").Enabled);
        Click(Item("tlbForward"));
        Ui.Pump(() => Location == Url("page2.html"));

        // Rewriting page2 on disk means the tab text can only become Changed after Refresh has
        // reloaded the file.
        Page("page2.html", "Changed", "");
        Click(Item("tlbRefresh"));
        Ui.Pump(() => Tabs.TabPages[0].Text == "Changed");
        Click(Item("tlbHome"));
        Ui.Pump(() => Location == Url("home.html"));
    }

    [Fact]
    public void StopDropsTheNavigationAndCloseTabKeepsTheLastTab()
    {
        Start();
        // Port 0 asks the system for a free port, which is read back from LocalEndpoint. The
        // thread answers one request but holds its reply until release is set, so the navigation
        // stays in progress long enough for Stop to be enabled and clicked.
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        using (ManualResetEvent release = new ManualResetEvent(false))
        {
            server.Start();
            string slow = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/slow.html";
            Thread answer = new Thread(() =>
            {
                using (TcpClient client = server.AcceptTcpClient())
                using (StreamWriter writer = new StreamWriter(client.GetStream()))
                {
                    // The wait is capped at ten seconds, so the thread ends even if release is
                    // never set; the reply is minimal HTTP/1.0 with only a title.
                    release.WaitOne(10000);
                    writer.Write("HTTP/1.0 200 OK\r\nContent-Type: text/html\r\n\r\n<title>Slow</title>");
                }
            });
            answer.Start();

            Go(slow);
            // Waiting for Stop to become enabled shows that the slow request is under way before
            // it is stopped.
            Ui.Pump(() => Item("tlbStop").Enabled);
            Click(Item("tlbStop"));
            // The server is released only after Stop, so the reply is sent after the navigation
            // has been dropped.
            release.Set();
            // Long enough for the page to arrive, had it not been stopped.
            Settle(3000);
            server.Stop();
        }
        Assert.Equal(Url("home.html"), Location);
        Assert.Equal("Stopped", Status("lblState").Text);

        // Close Tab is off with one tab, on with two, and off again once closing brings the count
        // back to one.
        Assert.False(Item("tlbCloseTab").Enabled);
        browser.addTabPage("second", Url("page2.html"));
        Assert.True(Item("tlbCloseTab").Enabled);
        Click(Item("tlbCloseTab"));
        Assert.Equal(1, Tabs.TabCount);
        Assert.False(Item("tlbCloseTab").Enabled);
    }

    [Fact]
    public void PopUpsOpenInANewTabOrInAWindowOfTheirOwn()
    {
        Start();
        // Before either open-URL menu item is clicked, navigating with flags of 1 opens the page
        // in a second tab, which becomes selected and active.
        Go(Url("page2.html"), 1);
        Ui.Pump(() => Tabs.TabCount == 2 && Location == Url("page2.html"));
        Assert.Equal(1, Tabs.SelectedIndex);
        Assert.Equal("Second", Tabs.TabPages[1].Text);

        // The two menu items act as a pair. Clicking one checks it, unchecks the other and sets
        // bolOpenUrlInHall.
        ToolStripMenuItem inHall = (ToolStripMenuItem)((ToolStripDropDownItem)Item("toolStripDropDownButton1")).DropDownItems["tsmiHallOpenUrl"];
        ToolStripMenuItem inIE = (ToolStripMenuItem)((ToolStripDropDownItem)Item("toolStripDropDownButton1")).DropDownItems["tsmitemIEOpenUrl"];
        inIE.PerformClick();
        Assert.False(browser.bolOpenUrlInHall);
        Assert.Equal(new[] { false, true }, new[] { inHall.Checked, inIE.Checked });
        Go(Url("home.html"), 1);
        // With the IE choice, the same navigation opens a separate form holding an AxWebBrowser at
        // the URL, and the tab count stays at two. The host is excluded because its tabs hold
        // browsers too, and the test disposes the new window itself.
        Func<Form> window = () => Application.OpenForms.Cast<Form>().SingleOrDefault(f => f != host && Ui.Descendants(f).OfType<AxSHDocVw.AxWebBrowser>().Any(b => b.LocationURL == Url("home.html")));
        Ui.Pump(() => window() != null);
        window().Dispose();
        Assert.Equal(2, Tabs.TabCount);
        inHall.PerformClick();
        Assert.True(browser.bolOpenUrlInHall);
        Assert.Equal(new[] { true, false }, new[] { inHall.Checked, inIE.Checked });
    }

    [Fact]
    public void TabHeadsShowInOneRowOrSeveral()
    {
        Start();
        // The single-line and multi-line items sit in the submenu of the hall item. Each one sets
        // TabControl.Multiline and its own check, and clears the other's.
        ToolStripDropDownItem inHall = (ToolStripDropDownItem)((ToolStripDropDownItem)Item("toolStripDropDownButton1")).DropDownItems["tsmiHallOpenUrl"];
        ToolStripMenuItem single = (ToolStripMenuItem)inHall.DropDownItems["tsmiSingleLineShow"];
        ToolStripMenuItem multi = (ToolStripMenuItem)inHall.DropDownItems["tsmiMultiLineShow"];
        multi.PerformClick();
        Assert.True(Tabs.Multiline);
        Assert.Equal(new[] { false, true }, new[] { single.Checked, multi.Checked });
        single.PerformClick();
        Assert.False(Tabs.Multiline);
        Assert.Equal(new[] { true, false }, new[] { single.Checked, multi.Checked });
    }

    [Fact]
    public void TabMenuClosesThisTabOrAllTheOthers()
    {
        Start();
        // cmsWebTabCloseOther keeps only the selected tab. cmsWebTabToolStripSelf closes the
        // selected tab but leaves the last one; after close-other plus the fourth tab, the
        // selected fourth closes and kept remains.
        ContextMenuStrip menu = Tabs.ContextMenuStrip;
        browser.addTabPage("second", Url("page2.html"));
        browser.addTabPage("third", Url("page2.html"));
        Tabs.SelectedIndex = 1;
        TabPage kept = Tabs.SelectedTab;
        Click(menu.Items["cmsWebTabCloseOther"]);
        Assert.Equal(new[] { kept }, Tabs.TabPages.Cast<TabPage>());
        Assert.False(Item("tlbCloseTab").Enabled);

        browser.addTabPage("fourth", Url("page2.html"));
        Click(menu.Items["cmsWebTabToolStripSelf"]);
        Assert.Equal(new[] { kept }, Tabs.TabPages.Cast<TabPage>());

        // A tab in the background keeps its title on its own page after a tab before it is closed.
        browser.addTabPage("fifth", Url("page2.html"));
        // Trace: kept, fifth and sixth sit at 0 to 2. Closing the selected fifth moves sixth to
        // index 1, and seventh then takes index 2.
        browser.addTabPage("sixth", Url("page2.html"));
        Ui.Pump(() => Tabs.TabPages[2].Text == "Second");
        Tabs.SelectedIndex = 1;
        Click(menu.Items["cmsWebTabToolStripSelf"]);
        Tabs.SelectedIndex = 0;
        TabPage sixth = Tabs.TabPages[1];
        browser.addTabPage("seventh", Url("page2.html"));
        Ui.Pump(() => Tabs.TabPages[2].Text == "Second");
        object none = null;
        ((AxSHDocVw.AxWebBrowser)sixth.Controls[0]).Navigate(Url("home.html"), ref none, ref none, ref none, ref none);
        Ui.Pump(() => sixth.Text == "Quarterly Report 2026");
        Assert.Equal("Second", Tabs.TabPages[2].Text);
    }

    [Fact]
    public void WindowCloseScriptClosesTheSelectedTabButNotTheLast()
    {
        Start();
        // On the only tab the script leaves everything in place. Settle waits a fixed time because
        // no change is expected.
        Go("javascript:window.close()");
        Settle();
        Assert.Equal(1, Tabs.TabCount);
        Assert.Equal(Url("home.html"), Location);

        browser.addTabPage("second", Url("page2.html"));
        Ui.Pump(() => Location == Url("page2.html"));
        // With two tabs the script closes the selected second tab, and the active browser falls
        // back to the home tab.
        Go("javascript:window.close()");
        Ui.Pump(() => Tabs.TabCount == 1);
        Assert.Equal(Url("home.html"), Location);
    }

    [Fact]
    public void AddTabPageOpensTheUrlInANewTabOrSelectsTheTabOfThatName()
    {
        Start();
        // A new name opens a tab and selects it.
        browser.addTabPage("second", Url("page2.html"));
        Ui.Pump(() => Location == Url("page2.html"));
        Assert.Equal(new[] { "Quarterly Re...", "Second" }, Tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
        Assert.Equal(1, Tabs.SelectedIndex);

        Tabs.SelectedIndex = 0;
        // A name already in use selects that tab without opening another, even with a different
        // URL.
        browser.addTabPage("second", Url("home.html"));
        Assert.Equal(new[] { 2, 1 }, new[] { Tabs.TabCount, Tabs.SelectedIndex });
    }

    [Fact]
    public void AFailedNavigationLeavesHomeAndRefreshOn()
    {
        Start();
        // Both buttons are switched off first, so finding them on afterwards can only come from
        // how the failed navigation is handled.
        Item("tlbHome").Enabled = false;
        Item("tlbRefresh").Enabled = false;
        Go(Url("missing.html"));
        Ui.Pump(() => Item("tlbHome").Enabled);
        Assert.Equal(new[] { true, true, false }, new[] { Item("tlbHome").Enabled, Item("tlbRefresh").Enabled, Item("tlbStop").Enabled });
        Assert.Equal(Url("home.html"), Location);
    }

    /// <summary>
    /// Hosts a WELNOBEXWebBrowser as WELNOBEXWebIE does, with plain controls in its public fields.
    /// </summary>
    private string SignIn(WELNOBEXWebBrowser signIn)
    {
        // The same ToolStripButton is assigned to every tool bar field and is placed in
        // toolStripWeb's items. strHomeUrl is set to the sign-in page before Active is called
        // without a URL.
        ToolStripButton closeTab = new ToolStripButton();
        signIn.toolStripWeb = new ToolStrip();
        signIn.toolStripWeb.Items.Add(closeTab);
        signIn.tlbHome = signIn.tlbBack = signIn.tlbForward = signIn.tlbStop = signIn.tlbRefresh = signIn.tlbCloseTab = closeTab;
        signIn.lblState = new Label();
        signIn.progressBarState = new ProgressBar();
        signIn.cmsWebTab = new ContextMenuStrip();
        signIn.strHomeUrl = Url("signin.html");
        host.Controls.Add(signIn);
        host.Show();
        signIn.Active();
        // The pump waits for any location at all. Settle then gives a submission, if one happens,
        // time to finish before the final URL is read.
        Ui.Pump(() => signIn._ActiveWebBrowser.LocationURL != "");
        Settle();
        return signIn._ActiveWebBrowser.LocationURL;
    }

    [Fact]
    public void SignInSubmitsTheNameAndPasswordOnceAfterTheFirstPage()
    {
        // Built with a name and password, the control fills the first page's form and submits it
        // once. The URL ends on welcome.html with the GET query, and welcome's form is not
        // submitted back. Built without them, it stays on signin.
        Assert.Equal(Url("welcome.html") + "?user=alice&pass=s3cret", SignIn(new WELNOBEXWebBrowser("alice", "s3cret")));
        Assert.Equal(Url("signin.html"), SignIn(new WELNOBEXWebBrowser()));
    }

    [Fact]
    public void MessageBoxGivesNoForCancelAndForClosing()
    {
        // ShowMsg blocks in a modal dialog, so each call runs as Ui.Answer's trigger. Cancel and
        // closing the window both give No.
        List<WELNOBEXMessageBox.MessageBoxResult> results = new List<WELNOBEXMessageBox.MessageBoxResult>();
        Func<WELNOBEXMessageBox.MessageBoxResult> ask = () => new WELNOBEXMessageBox(WELNOBEXMessageBox.MessageBoxType.OKCancel, "?").ShowMsg();
        Ui.Answer(() => results.Add(ask()), Ui.Click("确定"));
        Ui.Answer(() => results.Add(ask()), Ui.Click("取消"));
        Ui.Answer(() => results.Add(ask()), form => form.Close());
        Assert.Equal(new[] { WELNOBEXMessageBox.MessageBoxResult.OK, WELNOBEXMessageBox.MessageBoxResult.No, WELNOBEXMessageBox.MessageBoxResult.No }, results.ToArray());
    }
}

// Stand-in for Internet Explorer's WebBrowser ActiveX control (AxSHDocVw.AxWebBrowser): no IE and no COM here.
// It reads the page, keeps the history and raises IE's events in IE's order on the UI thread's message loop,
// but renders nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using SHDocVw;

namespace AxSHDocVw
{
    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object uRL;
        public bool cancel;
        public DWebBrowserEvents2_BeforeNavigate2Event(object uRL, bool cancel) { this.uRL = uRL; this.cancel = cancel; }
    }

    public class DWebBrowserEvents2_NewWindow2Event
    {
        public object ppDisp;
    }

    public class DWebBrowserEvents2_ProgressChangeEvent
    {
        public int progress;
        public int progressMax;
        public DWebBrowserEvents2_ProgressChangeEvent(int progress, int progressMax) { this.progress = progress; this.progressMax = progressMax; }
    }

    public class DWebBrowserEvents2_CommandStateChangeEvent
    {
        public int command;
        public bool enable;
        public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable) { this.command = command; this.enable = enable; }
    }

    public class DWebBrowserEvents2_TitleChangeEvent
    {
        public string text;
        public DWebBrowserEvents2_TitleChangeEvent(string text) { this.text = text; }
    }

    public class DWebBrowserEvents2_StatusTextChangeEvent
    {
        public string text;
        public DWebBrowserEvents2_StatusTextChangeEvent(string text) { this.text = text; }
    }

    public class DWebBrowserEvents2_NavigateErrorEvent { }
    public class DWebBrowserEvents2_NavigateComplete2Event { }
    public class DWebBrowserEvents2_DocumentCompleteEvent { }

    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
    public delegate void DWebBrowserEvents2_NewWindow2EventHandler(object sender, DWebBrowserEvents2_NewWindow2Event e);
    public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);
    public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);
    public delegate void DWebBrowserEvents2_TitleChangeEventHandler(object sender, DWebBrowserEvents2_TitleChangeEvent e);
    public delegate void DWebBrowserEvents2_StatusTextChangeEventHandler(object sender, DWebBrowserEvents2_StatusTextChangeEvent e);
    public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    public class AxWebBrowser : Control, ISupportInitialize
    {
        private readonly List<string> history = new List<string>();
        private int historyIndex = -1;
        // Only the navigation with this number may still finish; Stop and every new navigation move it on.
        private int navigation;

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_NewWindow2EventHandler NewWindow2;
        public event DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;
        public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;
        public event DWebBrowserEvents2_TitleChangeEventHandler TitleChange;
        public event DWebBrowserEvents2_StatusTextChangeEventHandler StatusTextChange;
        public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;
        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        public AxWebBrowser()
        {
            LocationURL = "";
        }

        /// <summary>
        /// Accepted and ignored: there is no ActiveX state to restore.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public bool RegisterAsBrowser { get; set; }
        /// <summary>
        /// Stored but without effect here; in IE, Silent keeps the control from showing dialog
        /// boxes.
        /// </summary>
        public bool Silent { get; set; }
        public string LocationURL { get; private set; }
        /// <summary>
        /// Only ever set to READYSTATE_COMPLETE in this stub, unlike IE, whose ready state also
        /// passes through loading and interactive states during a navigation.
        /// </summary>
        public tagREADYSTATE ReadyState { get; private set; }
        public object Document { get; private set; }

        public object Application
        {
            get { return this; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Flags is read only for navOpenInNewWindow, and TargetFrameName, PostData and Headers are
        /// ignored, unlike IE, which posts PostData, adds Headers and loads the page into the named
        /// frame.
        /// </summary>
        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            bool newWindow = Flags != null && (Convert.ToInt32(Flags) & (int)BrowserNavConstants.navOpenInNewWindow) != 0;
            Start(URL, null, newWindow);
        }

        public void GoBack()
        {
            if (historyIndex > 0)
            {
                Start(history[historyIndex - 1], historyIndex - 1, false);
            }
        }

        public void GoForward()
        {
            if (historyIndex < history.Count - 1)
            {
                Start(history[historyIndex + 1], historyIndex + 1, false);
            }
        }

        /// <summary>
        /// Level is ignored in this stub; in IE, it chooses how thoroughly the page is reloaded.
        /// </summary>
        public void Refresh2(ref object Level)
        {
            if (historyIndex >= 0)
            {
                Start(history[historyIndex], historyIndex, false);
            }
        }

        public void Stop()
        {
            navigation++;
        }

        /// <summary>
        /// Returns at once; the navigation's events follow from the message loop, and the page is read on a
        /// worker thread meanwhile. historyTarget is the history entry being revisited, or null for a new entry.
        /// </summary>
        private void Start(string url, int? historyTarget, bool newWindow)
        {
            int number = ++navigation;
            if (!IsHandleCreated)
            {
                CreateHandle();
            }
            BeginInvoke((MethodInvoker)delegate
            {
                if (number == navigation && Begin(url, newWindow))
                {
                    Thread reader = new Thread(delegate()
                    {
                        byte[] page = Read(url);
                        try
                        {
                            BeginInvoke((MethodInvoker)delegate
                            {
                                if (number == navigation)
                                {
                                    Finish(url, historyTarget, page);
                                }
                            });
                        }
                        catch (InvalidOperationException)
                        {
                            // The browser was closed while the page was read.
                        }
                    });
                    reader.IsBackground = true;
                    reader.Start();
                }
            });
        }

        /// <summary>
        /// Raises BeforeNavigate2, and NewWindow2 for a new window. Returns whether this browser goes on to
        /// read the page.
        /// </summary>
        private bool Begin(string url, bool newWindow)
        {
            DWebBrowserEvents2_BeforeNavigate2Event before = new DWebBrowserEvents2_BeforeNavigate2Event(url, false);
            if (BeforeNavigate2 != null) BeforeNavigate2(this, before);
            if (before.cancel)
            {
                return false;
            }
            if (newWindow)
            {
                DWebBrowserEvents2_NewWindow2Event window = new DWebBrowserEvents2_NewWindow2Event();
                if (NewWindow2 != null) NewWindow2(this, window);
                // If no handler sets ppDisp, nothing opens here, unlike IE, which then opens the
                // page in a new IE window. The stub raises NewWindow2 only for navOpenInNewWindow,
                // while IE also raises it for links and scripts that open windows. IE's event also
                // carries a Cancel flag.
                AxWebBrowser target = window.ppDisp as AxWebBrowser;
                if (target != null && target != this)
                {
                    target.Start(url, null, false);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// The page's bytes, or null when it can't be read. File URLs are read without their query part.
        /// </summary>
        private static byte[] Read(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                if (uri.IsFile)
                {
                    return File.ReadAllBytes(uri.LocalPath);
                }
                using (WebClient client = new WebClient())
                {
                    return client.DownloadData(uri);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void Finish(string url, int? historyTarget, byte[] page)
        {
            if (page == null)
            {
                // The error event carries no URL or status code in this stub, unlike IE's, which
                // reports both and lets the handler cancel IE's error page.
                if (NavigateError != null) NavigateError(this, new DWebBrowserEvents2_NavigateErrorEvent());
                return;
            }

            IDocument document = new HtmlParser().ParseDocument(new MemoryStream(page));
            Document = new mshtml.HTMLDocumentClass(this, document);
            LocationURL = url;
            ReadyState = tagREADYSTATE.READYSTATE_COMPLETE;
            if (historyTarget == null)
            {
                history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
                history.Add(url);
                historyIndex = history.Count - 1;
            }
            else
            {
                historyIndex = historyTarget.Value;
            }

            // Progress is reported only once, at the end; IE raises ProgressChange repeatedly
            // while the page loads.
            if (ProgressChange != null) ProgressChange(this, new DWebBrowserEvents2_ProgressChangeEvent(page.Length, page.Length));
            if (NavigateComplete2 != null) NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event());
            if (TitleChange != null) TitleChange(this, new DWebBrowserEvents2_TitleChangeEvent(string.IsNullOrEmpty(document.Title) ? url : document.Title));
            if (CommandStateChange != null)
            {
                CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent((int)CommandStateChangeConstants.CSC_NAVIGATEBACK, historyIndex > 0));
                CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent((int)CommandStateChangeConstants.CSC_NAVIGATEFORWARD, historyIndex < history.Count - 1));
            }
            if (StatusTextChange != null) StatusTextChange(this, new DWebBrowserEvents2_StatusTextChangeEvent("Done"));
            if (DocumentComplete != null) DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent());
        }
    }
}

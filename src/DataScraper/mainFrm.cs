using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using mshtml;
using Licensing;
using LicenseManager = Licensing.LicenseManager;
using Strings;

namespace DataScraper
{
    public partial class mainFrm : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance; columnUpdate appends each value it adds as a
        /// new row while lsv_capturedData has at most one column.
        /// </summary>
        public static List<string> lstStatus = new List<string>();
        /// <summary>
        /// Static table that receives a column, under the same name, for each column
        /// addUniqueColumn adds to lsv_capturedData.
        /// </summary>
        public static DataTable dataTable = new DataTable();
        /// <summary>
        /// Static hidden twin of lsv_capturedData. addUniqueColumn, columnUpdate and fillEmptyCells
        /// give it the same columns, rows and cells, and ResetVariableContainer clears both, so row
        /// i of one matches row i of the other; fillEmptyCells relies on that when it indexes both
        /// with the same i.
        /// </summary>
        public static ListView lstListview = new ListView();
        /// <summary>
        /// Static list that bind fills during text captures (CaptureType equal to GetString88):
        /// when the element's HTML contains GetString248, the value of that attribute on the node
        /// GetString249 selects is appended.
        /// </summary>
        public static List<string> lstLink = new List<string>();

        /// <summary>
        /// Click-event view of the current page's document, replaced by browser_DocumentCompleted
        /// on each completed load; attachCapture hooks doc_onclick onto it, so it has to be set
        /// before capture handlers can be attached.
        /// </summary>
        private HTMLDocumentEvents2_Event doc;
        /// <summary>
        /// Element last entered or left by the mouse; HtmlElementMouseOver and HtmlElementMouseOut
        /// each overwrite it before use.
        /// </summary>
        private HtmlElement m_HtmlElement;
        /// <summary>
        /// Bookmark item last clicked or released the mouse on, set by item_Click and item_MouseUp;
        /// the context menu's open, remove and rename act on it.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem;
        /// <summary>
        /// Last position scrollPage scrolled to; both coordinates take the same offset.
        /// </summary>
        private Point scrollPoint;
        /// <summary>
        /// Export path chosen in exportResults and read by exportWorker_DoWork on the worker's
        /// thread; exportResults sets it back to the GetString0 value once the export ends.
        /// </summary>
        private string saveFileName;

        /// <summary>
        /// Most recent worker thread, running either RobotScrapping (from a page click) or
        /// loadConfiguration (from Open). It is never set back to null, so FormClosing stops the
        /// browser whenever any worker has been started, running or not.
        /// </summary>
        private Thread m_Thread = null;
        /// <summary>
        /// Set by changeLanguage just before Application.Restart, so the FormClosing raised by the
        /// restart lets the form close without the exit prompt or the process exit.
        /// </summary>
        private bool activatedNewInstance = false;
        private int progressTickCount = 0;       // Used for progress bar timer ticks.
        /// <summary>
        /// Set by stopLoading and checked by NavigateAndWait after each message pump, so Stop ends
        /// the wait although the page has not completed; each NavigateAndWait resets it first.
        /// </summary>
        private bool loadingCancelled = false;
        /// <summary>
        /// Maps each element currently highlighted to its style from before the highlight. An
        /// element is a key only between its mouse-over and mouse-out, so the highlight style is
        /// appended at most once while it stays highlighted and MouseOut restores the exact earlier
        /// style.
        /// </summary>
        private IDictionary<HtmlElement, string> highlightElements = new Dictionary<HtmlElement, string>();
        /// <summary>
        /// Element clicked in doc_onclick. RobotScrapping copies it back into
        /// MainVariables.ActiveElement after the dialog when CaptureType equals GetString99, so
        /// that capture uses the clicked element whatever ActiveElement holds by then.
        /// </summary>
        private IHTMLElement clickedElement = null;
        /// <summary>
        /// Next row columnUpdate adds a cell to when the grid has more than one column;
        /// miningPreviewer sets it to 0 before binding, so each column fills rows from the top.
        /// </summary>
        private int rowIndex = 0;
        /// <summary>
        /// Text of the bookmark item last under the mouse, set by item_MouseUp; remove and rename
        /// find the XML element whose text equals it.
        /// </summary>
        private string bookmarkText = StringTable.GetString0();
        /// <summary>
        /// Greatest body scroll height scrollPage has read during timed auto-scrolling; set back to
        /// 0 when scrolling stops on its own.
        /// </summary>
        private int maxScrollHeight = 0;
        /// <summary>
        /// Readings in which the height did not grow; scrollPage stops timed scrolling when it
        /// reaches 50. A growing height does not reset it, so it counts every such reading of the
        /// run.
        /// </summary>
        private int unchangedScrollCount = 0;
        /// <summary>
        /// Container owning the bookmark context menu and both timers, disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        private TableLayoutPanel tblMainLayout;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripSeparator fileSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem clearHistoryToolStripMenuItem;
        private ToolStripSeparator toolsSeparator1;
        private ToolStripMenuItem captureToolStripMenuItem;
        private ToolStripMenuItem newScraperToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem helpContentsToolStripMenuItem;
        private ToolStripMenuItem registerToolStripMenuItem;
        private ToolStripMenuItem purchaseToolStripMenuItem;
        private ToolStripSeparator helpSeparator1;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private TableLayoutPanel tblCaptureLayout;
        /// <summary>
        /// Grid of captured values, one column per named capture. Worker threads use it as their
        /// Invoke target, which is why mainFrm_Load creates its handle on the UI thread first.
        /// </summary>
        public ListView lsv_capturedData;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripStatusLabel lblStatusText;
        private ToolStripSeparator toolsSeparator2;
        private ContextMenuStrip urlHistoryAddContextMenuStrip;
        private ToolStripMenuItem openUrlToolStripMenuItem;
        private ToolStripSeparator contextSeparator1;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;
        private SaveFileDialog saveFileDialog;
        private Panel pnlCapturedData;
        private ToolStripMenuItem externalLinksToolStripMenuItem;
        private ToolStripMenuItem mineToolStripMenuItem;
        private ToolStripSeparator toolsSeparator3;
        private ToolStripMenuItem addBookmarkToolStripMenuItem;
        private ToolStripSeparator fileSeparator2;
        private ToolStrip actionToolStrip;
        private ToolStripButton captureToolStripButton;
        private ToolStripButton newScraperToolStripButton;
        private ToolStripSeparator actionSeparator3;
        private ToolStripButton openConfigToolStripButton;
        private ToolStripButton saveConfigToolStripButton;
        private ToolStripButton mineToolStripButton;
        /// <summary>
        /// Panel2 holds the captured-data grid and starts collapsed; only
        /// captureToolStripButton_Click expands it, so newScraperToolStripButton_Click reads a
        /// collapsed Panel2 as no capture made yet.
        /// </summary>
        private SplitContainer splitContainer;
        private OpenFileDialog openFileDialog;
        private ToolStripMenuItem tasksToolStripMenuItem;
        private RichTextBox rtbLog;
        internal ToolStripMenuItem newSessionItem;
        private ToolStrip navigationToolStrip;
        private ToolStripButton backToolStripButton;
        private ToolStripButton forwardToolStripButton;
        private ToolStripSeparator navigationSeparator1;
        private ToolStripDropDownButton bookmarksDropDownButton;
        /// <summary>
        /// Address box. Its text is the base ToAbsoluteUrl resolves links against and the page URL
        /// Capture adds to MainUrls, so it needs to hold the current page's address while mining.
        /// </summary>
        private ToolStripComboBox cboMainUrl;
        private ToolStripSeparator navigationSeparator2;
        private ToolStripButton goToolStripButton;
        private ToolStripButton stopToolStripButton;
        private ToolStripButton addBookmarkToolStripButton;
        private Panel pnlAlert;
        private Label lblAlertLabel;
        private System.Windows.Forms.Timer tmrProgressBar;
        private Label lblLoadingBar;
        private Label lblAlertCaption;
        /// <summary>
        /// Hosted browser; its ReadyState, polled in several DoEvents loops, decides when a page
        /// counts as loaded.
        /// </summary>
        public WebBrowser browser;
        private TableLayoutPanel tblBrowserLayout;
        private ToolStripSeparator actionSeparator2;
        internal Label captureLabel;
        private ToolStripSeparator navigationSeparator3;
        private ToolStripButton externalLinksToolStripButton;
        private ToolStripSeparator actionSeparator1;
        private ToolStripMenuItem checkUpdatesToolStripMenuItem;
        private Panel pnlScrolling;
        private Label lblScrolling;
        private Label lblScrollingImage;
        private System.Windows.Forms.Timer tmrScroll;
        private ToolStripMenuItem autoScrollToolStripMenuItem;
        private Button btnStopScrolling;
        private Panel pnlWait;
        private Button btnWait;
        private Label lblWait;
        private Label lblWaitImage;
        private ToolStripMenuItem exportToolStripMenuItem;
        private BackgroundWorker exportWorker;
        private ToolStripSeparator toolsSeparator4;
        private Panel pnlBrowser;
        private Panel pnlToolbars;
        private TableLayoutPanel tblToolbarLayout;
        /// <summary>
        /// Holds the 65 localized message texts InitializeComponent loads from resources; code
        /// reads them by index, such as Items[46] while a page loads and Items[62] once idle, so
        /// the order set there fixes which text each index gives.
        /// </summary>
        public ListBox lstAlertBox;
        internal ListBox extraAlertBox;
        internal ToolStripMenuItem languageMenu;
        internal ToolStripMenuItem languageOption1;
        internal ToolStripMenuItem languageOption2;
        internal ToolStripMenuItem languageOption3;
        internal ToolStripMenuItem languageOption4;
        internal ToolStripMenuItem languageOption5;
        internal ToolStripMenuItem languageOption6;

        public mainFrm()
        {
            InitializeComponent();
        }

        #region Misc Methods
        /// <summary>
        /// Has three outcomes: a restart requested by changeLanguage closes at once; an interactive
        /// session (ShedularArg equal to GetString0) asks for confirmation and cancels the close on
        /// No; a scheduled run stops the browser and the worker, waits ten seconds with the UI
        /// still pumping, and ends the process with exit code 1. Any exception is shown in a
        /// message box, and the close then goes ahead unless e.Cancel was set.
        /// </summary>
        private void mainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!activatedNewInstance)
                {
                    if (MainVariables.ShedularArg == StringTable.GetString0())
                    {
                        // last chance for exit
                        WindowTitlePatcher.PatchMsgBox(new string[] { lstAlertBox.Items[11].ToString(), lstAlertBox.Items[12].ToString() });

                        if (MessageBox.Show(lstAlertBox.Items[2].ToString(),
                                            lstAlertBox.Items[3].ToString(),
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Hand) == DialogResult.Yes)
                        {
                            try
                            {
                                if (m_Thread != null)
                                {
                                    browser.Stop();
                                }
                            }
                            catch { }
                            AppState.IsBusy = false;
                            Application.ExitThread();
                        }
                        else
                        { e.Cancel = true; }
                    }
                    else
                    {
                        try
                        {
                            if (m_Thread != null)
                            {
                                browser.Stop();
                                m_Thread.Abort();
                                // Aborting m_Thread runs its finally block, which calls Invoke on
                                // this UI thread; pumping here during tempMethod's ten-second
                                // sleep lets those calls run before the process ends.
                                Thread thTempThread = new Thread(new ThreadStart(tempMethod));
                                thTempThread.Start();

                                while (thTempThread.IsAlive)
                                {
                                    Application.DoEvents();
                                }
                            }
                        }
                        catch { }
                        AppState.IsBusy = false;
                        Application.ExitThread();
                        // Environment.Exit ends the process even while foreground threads still
                        // run, after Application.ExitThread has ended this thread's message loop.
                        Environment.Exit(1);
                    }
                }
                else
                {
                    e.Cancel = false;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
            }
        }

        /// <summary>
        /// Sleeps ten seconds on its own thread; FormClosing pumps messages until it ends, giving a
        /// fixed ten-second pause during which the UI keeps running.
        /// </summary>
        private void tempMethod()
        {
            Thread.Sleep(10000);
        }

        /// <summary>
        /// Picks the language image and start page from AppState.CultureName (six known names; any
        /// other leaves InitializeComponent's image and loads no page). It then raises IsBusy,
        /// creates the folder, applies AppState.ym to the Help menu and reads bookmarks on a
        /// separate STA thread. A scheduled run waits for that thread, clears IsBusy and clicks New
        /// then Open. In an interactive run IsBusy stays set until New's fullStart clears it, so
        /// page clicks, Save and Open return at once before that.
        /// </summary>
        private void mainFrm_Load(object sender, EventArgs e)
        {
            try
            {
                String locRegStr = AppState.CultureName;
                if (locRegStr == StringTable.GetString230())
                {
                    languageMenu.Image = Images.LanguageOption1();
                    browser.Navigate(StringTable.GetString236());
                }
                else if (locRegStr == StringTable.GetString231())
                {
                    languageMenu.Image = Images.LanguageOption5();
                    browser.Navigate(StringTable.GetString237());
                }
                else if (locRegStr == StringTable.GetString232())
                {
                    languageMenu.Image = Images.LanguageOption2();
                    browser.Navigate(StringTable.GetString238());
                }
                else if (locRegStr == StringTable.GetString233())
                {
                    languageMenu.Image = Images.LanguageOption3();
                    browser.Navigate(StringTable.GetString239());
                }
                else if (locRegStr == StringTable.GetString234())
                {
                    languageMenu.Image = Images.LanguageOption4();
                    browser.Navigate(StringTable.GetString240());
                }
                else if (locRegStr == StringTable.GetString235())
                {
                    languageMenu.Image = Images.LanguageOption6();
                    browser.Navigate(StringTable.GetString241());
                }

                AppState.IsBusy = true;

                FoldersInitialization();
                updateRegistrationMenu();

                // Under Mono, Invoke on a control without a handle runs on the calling thread, so the
                // list's handle is made here, on the UI thread, before other threads invoke on it.
                IntPtr listHandle = lsv_capturedData.Handle;
                Thread startupThread = new Thread(new ThreadStart(LanguageUpdate));
                startupThread.SetApartmentState(ApartmentState.STA);
                startupThread.Start();

                if (MainVariables.ShedularArg != StringTable.GetString0())
                {
                    // Pumps messages instead of calling Join, because LanguageUpdate's Invoke
                    // calls need this UI thread to process them; a blocking Join would leave both
                    // threads waiting on each other.
                    while (startupThread.IsAlive)
                    {
                        Application.DoEvents();
                    }
                    AppState.IsBusy = false;
                    // Open starts disabled until New has made the scraper.
                    newScraperToolStripButton.PerformClick();
                    openConfigToolStripButton.PerformClick();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.StackTrace + exc.Message);
            }
        }

        // Create folders when main form initializes
        private void FoldersInitialization()
        {
            if (!Directory.Exists(MainVariables.FolderPath))
            {
                Directory.CreateDirectory(MainVariables.FolderPath);
            }
        }

        // Start-up work on its own thread: the bookmarks menu and the check on the chosen language
        private void LanguageUpdate()
        {
            // readLinks runs here, off the UI thread; addMenuItem marshals each item through
            // Invoke, which needs the grid handle made in mainFrm_Load.
            readLinks();
            // Checks exactly the language item whose Tag equals AppState.CultureName and unchecks
            // the rest, replacing InitializeComponent's check on languageOption6.
            lsv_capturedData.Invoke(new MethodInvoker(delegate()
            {
                foreach (ToolStripMenuItem item in languageMenu.DropDownItems)
                {
                    item.Checked = item.Tag.ToString() == AppState.CultureName;
                }
            }));
        }

        /// <summary>
        /// Applies AppState.ym to the Help menu: when set, the session item shows and register and
        /// purchase hide. When clear, nothing changes, so items hidden earlier stay hidden until
        /// newSessionItem_Click shows register again.
        /// </summary>
        private void updateRegistrationMenu()
        {
            if (AppState.ym)
            {
                newSessionItem.Visible = true;
                registerToolStripMenuItem.Visible = false;
                purchaseToolStripMenuItem.Visible = false;
            }
        }
        #endregion

        #region Main Methods

        // Navigate and wait until the page is loaded
        private void NavigateAndWait(String url, bool recordable)
        {
            try
            {
                try
                {
                    // Set before navigating, so AppState.CurrentUrl holds the requested URL
                    // whether or not the load completes.
                    AppState.CurrentUrl = url;
                    browser.Navigate(url);
                    try
                    {
                        loadingCancelled = false;
                        lblAlertLabel.Text = lstAlertBox.Items[46].ToString();
                        lblLoadingBar.Visible = true;

                        // The timer counts whole seconds from zero for this wait only and is
                        // stopped once the loop ends.
                        tmrProgressBar.Interval = 1000;
                        progressTickCount = 0;
                        tmrProgressBar.Enabled = true;
                        tmrProgressBar.Start();
                        int i = 1;
                        while (browser.ReadyState != WebBrowserReadyState.Complete)
                        {
                            Application.DoEvents();
                            if (loadingCancelled)
                                break;
                            // tmrProgressBar adds one to progressTickCount per second, and i runs one step
                            // behind, so the status text is refreshed at most once per tick. After
                            // 3 seconds, at most 3 refreshes have happened.
                            if (i <= progressTickCount)
                            {
                                lblStatusText.Text = browser.StatusText;
                                i++;
                            }
                        }

                        tmrProgressBar.Stop();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.StackTrace + exc.Message);
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.StackTrace + exc.Message);
                }
            }
            finally
            {
                lblStatusText.Text = StringTable.GetString242();
                lblAlertLabel.Text = lstAlertBox.Items[62].ToString();
                lblLoadingBar.Visible = false;
                Application.DoEvents();
            }
        }

        // Read saved bookmarks
        private void readLinks()
        {
            try
            {
                if (File.Exists(MainVariables.linksXml))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(MainVariables.linksXml);
                    XmlElement el = doc.DocumentElement;
                    foreach (XmlElement node in el.ChildNodes)
                    {
                        this.addMenuItem(node.InnerText, node.GetAttribute(StringTable.GetString258()));
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
            }
        }

        // add items to history lists
        private void addMenuItem(string text, string link)
        {
            // Runs through Invoke so it can be called from any thread. Handlers are attached to
            // the item just added, the last index, which keeps its URL as Tag.
            this.lsv_capturedData.Invoke(new MethodInvoker(delegate()
            {
                try
                {
                    bookmarksDropDownButton.DropDownItems.Add(text);
                    int i = bookmarksDropDownButton.DropDownItems.Count - 1;
                    bookmarksDropDownButton.DropDownItems[i].Tag = link;
                    bookmarksDropDownButton.DropDownItems[i].Click += new EventHandler(item_Click);
                    bookmarksDropDownButton.DropDownItems[i].MouseUp += new MouseEventHandler(item_MouseUp);
                }
                catch
                {
                }
            }));
        }

        private void del_OnShow(ref object sender, ref bool cancelDefault, uint nDialogResult, string szUrl, string szFilename)
        {
            NavigateAndWait(szFilename, false);
        }
        #endregion

        #region browser methods
        // handle DocumentCompleted event
        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // Shows the loading bar when a load did not start through NavigateAndWait, for
                // example a link clicked inside the page.
                if (!lblLoadingBar.Visible)
                {
                    lblAlertLabel.Text = lstAlertBox.Items[46].ToString();
                    lblLoadingBar.Visible = true;
                }

                if (e.Url.Equals(browser.Url) == false &&
                    browser.ReadyState != WebBrowserReadyState.Complete)
                    return;

                if (browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    // Set twice: first from Url.ToString, then, when the page has a body, from
                    // AbsoluteUri, the escaped form.
                    this.cboMainUrl.Text = browser.Url.ToString();
                    if (this.browser.Document != null && this.browser.Document.Body != null &&
                        this.browser.Document.Body.InnerHtml != null)
                    {
                        this.cboMainUrl.Text = this.browser.Url.AbsoluteUri;
                        HTMLDocument htmlDoc = (HTMLDocument)this.browser.Document.DomDocument;
                        this.doc = (HTMLDocumentEvents2_Event)htmlDoc;
                        // In capture mode a page reached by a followed link, Back or Forward is
                        // captured too.
                        if (!captureToolStripMenuItem.Enabled) attachCapture();
                    }
                    lblStatusText.Text = StringTable.GetString242();
                    if (lblLoadingBar.Visible)
                    {
                        lblAlertLabel.Text = lstAlertBox.Items[62].ToString();
                        lblLoadingBar.Visible = false;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
            }
        }

        /// <summary>
        /// Cancels every new-window request, so links and scripts that would open another window
        /// are not opened and captures stay in the hosted browser.
        /// </summary>
        private void browser_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Shows the browser's status as a navigation starts; DoEvents lets the label repaint.
        /// </summary>
        private void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            lblStatusText.Text = browser.StatusText;
            Application.DoEvents();
        }

        private void backToolStripButton_Clic(object sender, EventArgs e)
        {
            forwardToolStripButton.Enabled = !forwardToolStripButton.Enabled;
        }

        private void shortCutForwardToolStripButton_Click(object sender, EventArgs e)
        {
            backToolStripButton.Enabled = !backToolStripButton.Enabled;
        }

        /// <summary>
        /// In capture mode (Capture item disabled) Back acts only while FollowFlag is set, that is
        /// after a follow capture moved to a linked page: it goes back, waits for the load and
        /// clears FollowFlag, so captures made afterwards record FollowLink false. Outside capture
        /// mode it is a plain GoBack.
        /// </summary>
        private void shortCutBackwardToolStripButton_Click(object sender, EventArgs e)
        {
            if (!captureToolStripMenuItem.Enabled)
            {
                if (MainVariables.FollowFlag)
                {
                    browser.GoBack();
                    while (browser.ReadyState != WebBrowserReadyState.Complete)
                    {
                        Application.DoEvents();
                        lblStatusText.Text = browser.StatusText;
                    }
                    MainVariables.FollowFlag = false;
                }
            }
            else
            {
                browser.GoBack();
            }
        }

        /// <summary>
        /// Mirror of Back: in capture mode it goes forward only while FollowFlag is clear, waits,
        /// updates the address box and sets FollowFlag, so captures on the followed page record
        /// FollowLink true again. Example: a follow capture sets the flag, Back clears it, Forward
        /// sets it again.
        /// </summary>
        private void shortCutUrlToolStripButton_Click(object sender, EventArgs e)
        {
            if (!captureToolStripMenuItem.Enabled)
            {
                if (!MainVariables.FollowFlag)
                {
                    browser.GoForward();
                    while (browser.ReadyState != WebBrowserReadyState.Complete)
                    {
                        Application.DoEvents();
                        lblStatusText.Text = browser.StatusText;
                    }
                    cboMainUrl.Text = browser.Url.AbsoluteUri;
                    MainVariables.FollowFlag = true;
                }
            }
            else
            {
                browser.GoForward();
            }
        }

        /// <summary>
        /// Go loads the address box text and waits for it; pressing Enter in the box does the same.
        /// </summary>
        private void shortCutToolStripButton_Click(object sender, EventArgs e)
        {
            NavigateAndWait(cboMainUrl.Text, false);
        }

        private void cboMainUrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                NavigateAndWait(cboMainUrl.Text, false);
            }
        }

        /// <summary>
        /// Runs stopLoading; Invoke from the UI thread calls it directly. Because NavigateAndWait
        /// pumps messages, this click can arrive during its wait and end it.
        /// </summary>
        private void stopToolStripButton_Click(object sender, EventArgs e)
        {
            lsv_capturedData.Invoke(new MethodInvoker(stopLoading));
        }

        /// <summary>
        /// Puts the window into capture mode: clears IsBusy, enables the browser panel and New, and
        /// disables Capture, Mine, Open, Save, Tasks, external links, the address box, Go, Stop and
        /// Add bookmark, then empties both list views. The disabled Capture item is the
        /// capture-mode test read by browser_DocumentCompleted and by the Back and Forward
        /// handlers.
        /// </summary>
        private void refresh()
        {
            AppState.IsBusy = false;
            pnlBrowser.Enabled = true;
            lblLoadingBar.Visible = false;
            lblAlertLabel.Text = lstAlertBox.Items[62].ToString();
            newScraperToolStripButton.Enabled = true;
            newScraperToolStripMenuItem.Enabled = true;
            captureToolStripMenuItem.Enabled = false;
            captureToolStripButton.Enabled = false;
            externalLinksToolStripButton.Enabled = false;
            mineToolStripButton.Enabled = false;
            mineToolStripMenuItem.Enabled = false;
            openConfigToolStripButton.Enabled = false;
            openToolStripMenuItem.Enabled = false;
            saveConfigToolStripButton.Enabled = false;
            saveToolStripMenuItem.Enabled = false;
            tasksToolStripMenuItem.Enabled = false;
            externalLinksToolStripMenuItem.Enabled = false;
            cboMainUrl.Enabled = false;
            goToolStripButton.Enabled = false;
            stopToolStripButton.Enabled = false;
            addBookmarkToolStripButton.Enabled = false;
            ResetVariableContainer();
        }

        /// <summary>
        /// Removes every column and row from lsv_capturedData and from lstListview together, so
        /// their rows stay index-aligned for columnUpdate and fillEmptyCells.
        /// </summary>
        private void ResetVariableContainer()
        {
            lsv_capturedData.Columns.Clear();    // Remove data view
            lsv_capturedData.Items.Clear();
            lstListview.Columns.Clear();
            lstListview.Items.Clear();
        }

        /// <summary>
        /// Leaves capture mode: clears IsBusy, hides the loading bar, disables New and enables
        /// Capture, Open, Tasks, external links and navigation. Mine and Save are enabled only when
        /// Config has at least one entry; with none they keep their last state, which refresh set
        /// to disabled. Example: after one capture, New enables Mine and Save.
        /// </summary>
        private void fullStart()
        {
            AppState.IsBusy = false;
            pnlBrowser.Enabled = true;
            lblLoadingBar.Visible = false;
            lblAlertLabel.Text = lstAlertBox.Items[62].ToString();
            newScraperToolStripButton.Enabled = false;
            newScraperToolStripMenuItem.Enabled = false;
            captureToolStripMenuItem.Enabled = true;
            captureToolStripButton.Enabled = true;
            externalLinksToolStripButton.Enabled = true;
            openConfigToolStripButton.Enabled = true;
            openToolStripMenuItem.Enabled = true;
            tasksToolStripMenuItem.Enabled = true;
            externalLinksToolStripMenuItem.Enabled = true;
            cboMainUrl.Enabled = true;
            goToolStripButton.Enabled = true;
            stopToolStripButton.Enabled = true;
            addBookmarkToolStripButton.Enabled = true;

            if (MainVariables.Config.Count > 0)
            {
                mineToolStripButton.Enabled = true;
                mineToolStripMenuItem.Enabled = true;
                saveConfigToolStripButton.Enabled = true;
                saveToolStripMenuItem.Enabled = true;
            }
        }

        // New starts an empty scraper before the first capture (the captured list still hidden). In
        // capture mode it ends the capture and keeps what was captured, so mining and saving open;
        // the scheduled run relies on this.
        private void newScraperToolStripButton_Click(object sender, EventArgs e)
        {
            if (splitContainer.Panel2Collapsed)
            {
                MainVariables.RefreshVariables();
                ResetVariableContainer();
            }
            fullStart();
        }

        // Capture mode on the loaded page, whose URL joins the pages to mine. The commands switch
        // to refresh's set; AppState.IsBusy is kept, since loadConfiguration clicks Capture while it
        // still holds it.
        private void captureToolStripButton_Click(object sender, EventArgs e)
        {
            bool busy = AppState.IsBusy;
            // refresh also empties both list views, so columns are made after Capture;
            // loadConfiguration and showExternalLinks click Capture before any column is built.
            refresh();
            AppState.IsBusy = busy;
            splitContainer.Panel2Collapsed = false;
            // The Contains check keeps MainUrls free of repeats, so Save writes each start page
            // once, even when loadConfiguration has just added the same URL.
            if (!MainVariables.MainUrls.Contains(cboMainUrl.Text)) MainVariables.MainUrls.Add(cboMainUrl.Text);
            attachCapture();
        }

        // The page's clicks go to doc_onclick and the element under the mouse is highlighted.
        // Without a loaded document there is nothing to attach to.
        private void attachCapture()
        {
            try
            {
                // Handlers go onto the current doc; browser_DocumentCompleted replaces doc for
                // each page, so every new page needs this call again, which that handler makes in
                // capture mode.
                doc.onclick += new HTMLDocumentEvents2_onclickEventHandler(doc_onclick);
                browser.Document.MouseOver += new HtmlElementEventHandler(HtmlElementMouseOver);
                browser.Document.MouseLeave += new HtmlElementEventHandler(HtmlElementMouseOut);
            }
            catch
            {
            }
        }

        #endregion

        // when mouse is on the elements from "mouseover" event
        private void HtmlElementMouseOver(object sender, HtmlElementEventArgs e)
        {
            if (e.ToElement.Children.Count == 0)
            {
                m_HtmlElement = e.ToElement;

                if (!highlightElements.ContainsKey(m_HtmlElement))
                {
                    string originalStyle = m_HtmlElement.Style;
                    highlightElements.Add(m_HtmlElement, originalStyle);
                    m_HtmlElement.SetAttribute(StringTable.GetString244(), StringTable.GetString0());
                    m_HtmlElement.Style = originalStyle + StringTable.GetString245();
                }
            }
        }

        // when mouse is out of attributed element from "mouseover" event
        private void HtmlElementMouseOut(object sender, HtmlElementEventArgs e)
        {
            m_HtmlElement = e.FromElement;
            if (highlightElements.ContainsKey(m_HtmlElement))
            {
                string originalStyle = highlightElements[m_HtmlElement];
                highlightElements.Remove(m_HtmlElement);
                m_HtmlElement.Style = originalStyle;
            }
        }

        // Format page url
        public string ToAbsoluteUrl(string relativeUrl, string mainuri)
        {
            if (mainuri == StringTable.GetString0()) return StringTable.GetString0();
            Uri baseUri = new Uri(mainuri);
            Uri newUri = new Uri(baseUri, relativeUrl);
            return newUri.ToString();
        }

        /// <summary>
        /// Example: Before("a-b-c", "-") gives "a"; without "-" it gives the GetString0 value.
        /// addUniqueColumn uses it to keep the name part ahead of GetString457.
        /// </summary>
        public string Before(string value, string a)
        {
            // Find first occurrence of "a".
            int posA = value.IndexOf(a);
            if (posA == -1)
            {
                return StringTable.GetString0();
            }
            // Return part of the string before "a".
            return value.Substring(0, posA);
        }

        // Extract partial strings existing after certain strings.
        public string After(string value, string a)
        {
            //Find last occurrence of "a".
            int posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return StringTable.GetString0();
            }
            int adjustedPosA = posA + a.Length;
            if (adjustedPosA >= value.Length)
            {
                return StringTable.GetString0();
            }
            //Return the substring after location of "a".
            return value.Substring(adjustedPosA);
        }

        private bool doc_onmouseover(IHTMLEventObj pEvtObj)
        {
            return false;
        }

        // "click" event happened in the browser
        private void doc_onclick(IHTMLEventObj pEvtObj)
        {
            try
            {
                if (isMultiplexed()) { return; }
                // The browser stays disabled until AlertTextEmpting re-enables it on the scraping
                // thread's behalf. It is disabled through its panel, since WebBrowser's own
                // Enabled setter throws NotSupportedException.
                pnlBrowser.Enabled = false;
                // srcElement is the innermost element under the click; it goes both into the
                // shared ActiveElement, which RobotScrapping reads, and into clickedElement.
                MainVariables.ActiveElement = pEvtObj.srcElement;
                clickedElement = MainVariables.ActiveElement;
                // The root element (no parent) is not scraped, and the click is released at once.
                if (MainVariables.ActiveElement.parentElement != null && MainVariables.ActiveElement.tagName != null)
                {
                    // The worker keeps this click handler short, and m_Thread lets FormClosing
                    // stop it; the IsBusy taken by isMultiplexed above is cleared in
                    // RobotScrapping's finally block.
                    m_Thread = new Thread(this.RobotScrapping);
                    m_Thread.Start();
                }
                else
                {
                    AppState.IsBusy = false;
                    pnlBrowser.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
            }
        }

        // Return : multiplexing click is True, othrewise False
        private bool isMultiplexed()
        {
            // Returns true while AppState.IsBusy is set; otherwise it sets it and returns false. Every
            // caller clears AppState.IsBusy when it finishes. A path that did not would make
            // later clicks, saves and opens return at once.
            if (AppState.IsBusy == true) return true;
            else AppState.IsBusy = true;
            return false;
        }

        /// <summary>
        /// Turns one captured click into a column and a Config entry on a worker thread. It loads
        /// the DOM into MainVariables.DOC, shows frmtoolbox modally on the UI thread and builds
        /// GlobalXpath from ActiveElement. Then, by CaptureType, it follows the link (GetString95),
        /// stores the element text as RegEXString (GetString96) or previews every match with
        /// miningPreviewer, and finally appends a ConfigurationClass holding the choices. Each
        /// Invoke blocks this thread until the UI thread has run the delegate, so the steps happen
        /// in order. An exception before the Add ends the capture without an entry.
        /// </summary>
        private void RobotScrapping()
        {
            try
            {
                lsv_capturedData.Invoke(new MethodInvoker(loadDomDocument));

                // frmtoolbox is constructed on this thread, and resource lookups use the
                // constructing thread's CurrentUICulture, so the chosen language is set here
                // first.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppState.CultureName);

                frmtoolbox f = new frmtoolbox(this);
                lsv_capturedData.Invoke(new MethodInvoker(delegate()
                    {
                        try
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                            {
                                AppState.IsBusy = false;
                                // The finally block of this method still runs when the thread is
                                // aborted. It clears AppState.IsBusy and re-enables the browser and
                                // navigation.
                                m_Thread.Abort();
                            }
                            else
                            {
                                // A column is made only when ColumnName differs from GetString0,
                                // so a capture without a name still adds a Config entry but no
                                // column.
                                if (MainVariables.ColumnName != StringTable.GetString0())
                                {
                                    makeNewColumn();
                                }
                            }
                        }
                        catch
                        {
                        }
                    }));

                // For GetString99 captures navigation is blocked, so the clicks bind makes during
                // the preview cannot take the browser to another page; AlertTextDone turns
                // navigation back on in the finally block.
                if (MainVariables.CaptureType == StringTable.GetString99())
                {
                    browser.AllowNavigation = false;
                    MainVariables.ActiveElement = clickedElement;
                }

                // Built on this thread from ActiveElement; this path is what Save stores and what
                // miningPreviewer and loadConfiguration match against.
                MainVariables.GlobalXpath = GlobalXpathGenerator(MainVariables.ActiveElement);

                // Enables the browser again and shows the working message before the slower
                // matching starts.
                lsv_capturedData.Invoke(new MethodInvoker(AlertTextEmpting));

                // Same link extraction as bind's GetString94 branch; linkFollow then loads the
                // link, and this thread waits inside Invoke until the page is loaded.
                if (MainVariables.CaptureType == StringTable.GetString95())
                {
                    MainVariables.MatchString = Regex.Match(MainVariables.ActiveElement.outerHTML,
                                                            StringTable.GetString92(),
                                                            RegexOptions.IgnoreCase).Groups[1].Value;
                    if (MainVariables.MatchString == StringTable.GetString0() ||
                        MainVariables.MatchString == null)
                    {
                        if (MainVariables.MatchString == StringTable.GetString0() ||
                            MainVariables.MatchString == null)
                        {
                            MatchCollection ms = Regex.Matches(MainVariables.ActiveElement.outerHTML,
                                                               StringTable.GetString93());
                            foreach (Match m in ms)
                            {
                                MainVariables.MatchString += m.Value;
                                break;
                            }
                        }
                    }
                    MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
                    lsv_capturedData.Invoke(new MethodInvoker(linkFollow));
                }
                else if (MainVariables.CaptureType != StringTable.GetString96())
                {
                    miningPreviewer();
                }
                else
                {
                    // GetString96 captures mine nothing: the element's trimmed text, or
                    // GetString192 when it has none, becomes MainVariables.RegEXString, which
                    // applyRegexTrim applies to values mined while it stays set and which is saved
                    // with the entry.
                    if (MainVariables.ActiveElement.innerText != null)
                    {
                        MainVariables.RegEXString = MainVariables.ActiveElement.innerText.Trim();
                    }
                    else
                    {
                        MainVariables.RegEXString = StringTable.GetString192();
                    }
                }

                // The new entry is addressed through IndexNumber, set to its index here because
                // frmMine also moves IndexNumber (as a grid row).
                MainVariables.IndexNumber = MainVariables.Config.Count;
                MainVariables.Config.Add(new ConfigurationClass());
                MainVariables.Config[MainVariables.IndexNumber].Xpath = MainVariables.GlobalXpath;
                MainVariables.Config[MainVariables.IndexNumber].Type = MainVariables.CaptureType;
                MainVariables.Config[MainVariables.IndexNumber].ColumnName = MainVariables.ColumnName;
                MainVariables.Config[MainVariables.IndexNumber].FollowLink = MainVariables.FollowFlag;
                MainVariables.Config[MainVariables.IndexNumber].CaptureURL = MainVariables.CaptureURL;
                MainVariables.Config[MainVariables.IndexNumber].CaptureNumber = MainVariables.CaptureNumber;
                MainVariables.Config[MainVariables.IndexNumber].CaptureEmail = MainVariables.CaptureEmail;
                // FollowNumber is 0 for every entry except follow captures, which get the running
                // count below.
                MainVariables.Config[MainVariables.IndexNumber].FollowNumber = 0;
                MainVariables.Config[MainVariables.IndexNumber].Pages = MainVariables.ScrapPages;
                MainVariables.Config[MainVariables.IndexNumber].RegEXEpression = MainVariables.RegEXString;
                MainVariables.Config[MainVariables.IndexNumber].NextPageMine = MainVariables.NextPageMine;

                // ScrapPages belongs to a single capture, so it is cleared once stored.
                MainVariables.ScrapPages = StringTable.GetString0();

                // Example: the first follow capture stores FollowNumber 1 and the second stores 2.
                // FollowFlag set here makes captures on the followed page record FollowLink true
                // until Back clears it.
                if (MainVariables.CaptureType == StringTable.GetString95())
                {
                    MainVariables.FollowFlag = true;
                    MainVariables.FollowNumber++;
                    MainVariables.Config[MainVariables.IndexNumber].FollowNumber = MainVariables.FollowNumber;
                }

                // Leaves IndexNumber equal to Config.Count.
                MainVariables.IndexNumber++;
            }
            catch
            {
            }
            finally
            {
                AppState.IsBusy = false;
                lsv_capturedData.Invoke(new MethodInvoker(AlertTextDone));
            }
        }

        /// <summary>
        /// Finds every element on the page whose position matches GlobalXpath and binds each one
        /// into the current column. The path is split into steps; the search starts from all
        /// elements with step 0's tag, and each further step replaces the set with the children
        /// matching that step, so only branches shaped like the clicked element remain. It runs on
        /// a worker thread (RobotScrapping, loadConfiguration), reads MainVariables.DOC directly
        /// and reaches the grid through Invoke.
        /// </summary>
        private void miningPreviewer()
        {
            MainVariables.ArrayofGlobalXpath = MainVariables.GlobalXpath.Split(new char[] { '\\' });
            IHTMLElementCollection col = MainVariables.DOC.all;

            IHTMLElementCollection elementClt =
                (IHTMLElementCollection)col.tags(getTagName(MainVariables.ArrayofGlobalXpath[0]));

            List<IHTMLElement> tmpElement = new List<IHTMLElement>();
            foreach (IHTMLElement ihtmlEmt in elementClt)
            {
                tmpElement.Add(ihtmlEmt);
            }

            List<IHTMLElement> matchingChildrens = new List<IHTMLElement>();
            List<IHTMLElement> finalChildrens = new List<IHTMLElement>();
            List<IHTMLElement> notExactMatchingChildrens = new List<IHTMLElement>();
            List<IHTMLElement> finalMatchingChildrens = new List<IHTMLElement>();
            bool isLevelSkipped = false;

            // One pass per step after the first: tmpElement holds the elements left after the
            // previous step, and finalChildrens collects the next set.
            for (int i = 1; i <= MainVariables.ArrayofGlobalXpath.Length - 1; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                finalChildrens.Clear();

                int capturedItemCount = 0;
                lsv_capturedData.Invoke(new MethodInvoker(delegate()
                {
                    try
                    {
                        capturedItemCount = lsv_capturedData.Items.Count;
                    }
                    catch
                    {
                    }
                }));

                int intParentCnt = tmpElement.Count;

                // When the grid already holds as many rows as there are parents (for example 5
                // rows and 5 parents), isLevelSkipped is set and stays set for the remaining
                // steps; from then on a parent without an exact child match is carried down itself
                // instead of being dropped.
                if (capturedItemCount == intParentCnt)
                {
                    isLevelSkipped = true;
                }

                foreach (IHTMLElement pElement in tmpElement)
                {
                    System.Windows.Forms.Application.DoEvents();
                    IHTMLElementCollection childElements = (IHTMLElementCollection)pElement.children;
                    foreach (IHTMLElement cEelement in childElements)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        string elementTag = cEelement.tagName.ToUpper();
                        string inputCompareTag = getTagName(MainVariables.ArrayofGlobalXpath[i]).ToUpper();
                        IHTMLElementCollection ParentChildren = (IHTMLElementCollection)cEelement.parentElement.children;
                        // k counts earlier siblings with the child's tag, walking the parent's
                        // children until the one with the child's sourceIndex; the third LI under
                        // a parent gets k 2. The key made of tag, GetString190, k and GetString191
                        // is then compared with RemoveClass of the step.
                        int k = 0;
                        foreach (IHTMLElement pC in ParentChildren)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            int siblingIndex = pC.sourceIndex;
                            int elementIndex = cEelement.sourceIndex;
                            if (siblingIndex == elementIndex)
                            {
                                break;
                            }
                            if (pC.tagName.ToUpper() == cEelement.tagName.ToUpper())
                            {
                                k = k + 1;
                            }
                        }
                        elementTag = string.Concat(new object[] { elementTag, StringTable.GetString190(), k, StringTable.GetString191() });
                        inputCompareTag = RemoveClass(MainVariables.ArrayofGlobalXpath[i]).ToUpper();
                        if (elementTag == inputCompareTag)
                        {
                            matchingChildrens.Add(cEelement);
                            finalMatchingChildrens.Add(cEelement);
                        }
                        else
                        {
                            // No exact match: when another step follows and no follow is active,
                            // the child is still accepted if one of its own children matches the
                            // next step in full (tag, GetString190, index among children with that
                            // tag, GetString193, class, GetString191); l counts earlier such
                            // children before each key is built.
                            if (i + 1 < MainVariables.ArrayofGlobalXpath.Length && !MainVariables.FollowFlag)
                            {
                                IHTMLElementCollection cEelementCollect = (IHTMLElementCollection)cEelement.children;
                                int l = 0;
                                foreach (IHTMLElement pC in cEelementCollect)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                    int childIndex = pC.sourceIndex;
                                    int parentIndex = pElement.sourceIndex;
                                    if (childIndex == parentIndex)
                                    {
                                        break;
                                    }
                                    string className = StringTable.GetString0();

                                    try
                                    {
                                        className = pC.className.ToUpper();
                                    }
                                    catch
                                    {
                                        className = StringTable.GetString0();
                                    }

                                    elementTag = string.Concat(new object[] { pC.tagName.ToUpper(), StringTable.GetString190(), l,
                                            StringTable.GetString193(), className, StringTable.GetString191() });
                                    inputCompareTag = MainVariables.ArrayofGlobalXpath[i + 1].ToUpper();

                                    if (pC.tagName.ToUpper() == getTagName(MainVariables.ArrayofGlobalXpath[i + 1].ToUpper()))
                                    {
                                        l = l + 1;
                                    }

                                    if (elementTag == inputCompareTag)
                                    {
                                        notExactMatchingChildrens.Add(cEelement);
                                        finalMatchingChildrens.Add(cEelement);
                                    }
                                }
                            }
                            else if ((i + 1 == MainVariables.ArrayofGlobalXpath.Length ||
                                      intParentCnt == 1) && !MainVariables.FollowFlag)
                            {
                                // Reached at the last step, or with a single parent, when no
                                // follow is active: a child matching the step on tag alone is
                                // accepted.
                                elementTag = cEelement.tagName.ToUpper();
                                inputCompareTag = getTagName(MainVariables.ArrayofGlobalXpath[i]).ToUpper();

                                if (elementTag == inputCompareTag)
                                {
                                    notExactMatchingChildrens.Add(cEelement);
                                    finalMatchingChildrens.Add(cEelement);
                                }
                            }
                        }
                    }
                    // Per parent, the looser matches are kept only when their count reaches the
                    // number of parents; otherwise only exact matches pass. Example: with 4
                    // parents, a parent with 4 looser matches keeps its exact and looser ones,
                    // while one with 3 keeps only its exact ones.
                    if (notExactMatchingChildrens.Count >= intParentCnt)
                    {
                        foreach (IHTMLElement element in finalMatchingChildrens)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            finalChildrens.Add(element);
                        }
                    }
                    else
                    {
                        foreach (IHTMLElement element in matchingChildrens)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            finalChildrens.Add(element);
                        }
                    }
                    int matchChildernCount = matchingChildrens.Count;

                    // A parent without an exact match is carried down itself when isLevelSkipped
                    // is set or a follow is active, so that step is passed over for it.
                    if (isLevelSkipped && matchChildernCount == 0)
                    {
                        finalChildrens.Add(pElement);
                    }

                    if (matchChildernCount == 0 && MainVariables.FollowFlag)
                    {
                        finalChildrens.Add(pElement);
                    }
                    notExactMatchingChildrens.Clear();
                    matchingChildrens.Clear();
                    finalMatchingChildrens.Clear();
                }

                tmpElement.Clear();
                foreach (IHTMLElement element in finalChildrens)
                {
                    System.Windows.Forms.Application.DoEvents();
                    tmpElement.Add(element);
                }
            }
            rowIndex = 0;
            foreach (IHTMLElement pElement in tmpElement)
            {
                System.Windows.Forms.Application.DoEvents();
                lsv_capturedData.Invoke(new MethodInvoker(lblAlertTextMining));
                // bind runs here on the worker thread and marshals its own grid updates.
                bind(pElement, MainVariables.CaptureType);

                // A set AppState.StopRequested ends the loop and is cleared here, so it stops only the
                // current run.
                if (AppState.StopRequested)
                {
                    AppState.StopRequested = false;
                    break;
                }
            }

            // autoResize pads short rows and sizes the columns once all values are in.
            lsv_capturedData.Invoke(new MethodInvoker(autoResize));
        }

        // Fill missing cells so that every row has as many columns as the first one
        private void fillEmptyCells()
        {
            // Reading row 0 throws when the list is empty; autoResize, its caller, swallows
            // it. A differing row gets exactly one extra GetString246 cell per call.
            int itemCount = lsv_capturedData.Items.Count;
            int subItemCount = lsv_capturedData.Items[0].SubItems.Count - 1;
            // subItemCount is the number of cells after the first; padding happens only with at
            // least two cells in row 0 and never for follow captures (GetString95). Example: row 0
            // has 3 cells and row 4 has 2, so row 4 gets one GetString246 cell in both views.
            if (MainVariables.CaptureType != StringTable.GetString95() && subItemCount > 0)
            {
                for (int i = 1; i < itemCount; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    if (lsv_capturedData.Items[0].SubItems.Count - 1 != lsv_capturedData.Items[i].SubItems.Count - 1)
                    {
                        lsv_capturedData.Items[i].SubItems.Add(StringTable.GetString246());
                        lstListview.Items[i].SubItems.Add(StringTable.GetString246());
                    }
                }
            }
        }

        /// <summary>
        /// Returns the step text before the first GetString190, uppercased, which is where
        /// GlobalXpathGenerator writes the tag. When GetString190 is absent or starts the step, it
        /// returns the GetString0 value, which miningPreviewer then passes to col.tags and tag
        /// comparisons.
        /// </summary>
        private string getTagName(string xpathPart)
        {
            int index = xpathPart.IndexOf(StringTable.GetString190());
            if (index > 0)
            {
                return xpathPart.Substring(0, index).ToUpper();
            }
            return StringTable.GetString0();
        }

        /// <summary>
        /// Keeps the step text up to and including the character at the first GetString191
        /// position, uppercased; miningPreviewer compares the result with a child key built from
        /// tag, GetString190, index and GetString191. Without GetString191, or with it at the very
        /// start, it returns the GetString0 value.
        /// </summary>
        public static string RemoveClass(string xpathStep)
        {
            int index = xpathStep.IndexOf(StringTable.GetString191());
            if (index > 0)
            {
                return xpathStep.Substring(0, index + 1).ToUpper();
            }
            return StringTable.GetString0();
        }

        /// <summary>
        /// Runs addUniqueColumn on the UI thread. It is called from worker threads and also from
        /// inside Invoke delegates already on the UI thread, where Invoke runs the delegate
        /// directly.
        /// </summary>
        private void makeNewColumn()
        {
            lsv_capturedData.Invoke(new MethodInvoker(addUniqueColumn));
        }

        /// <summary>
        /// Describes the element's position from itself up to the highest element that still has a
        /// parent. Each level adds GetString185, the uppercased tag, GetString190, the count k of
        /// earlier siblings with the same tag, and either GetString247 (no class) or GetString193,
        /// the class and GetString191. The text is then split on '/', and the pieces are taken from
        /// last to first and joined with GetString205, which reverses the level order. The element
        /// without a parent is never included.
        /// </summary>
        private string GlobalXpathGenerator(IHTMLElement element)
        {
            string globalxPath = StringTable.GetString0();
            while (element.parentElement != null && element.tagName != null)
            {
                System.Windows.Forms.Application.DoEvents();
                string elementTag = element.tagName;
                string classValue = element.className;
                IHTMLElementCollection cousins = (IHTMLElementCollection)element.parentElement.children;
                int k = 0;

                // Siblings are walked in order until the one with the element's own sourceIndex,
                // so k is its index among same-tag siblings: the second TD in a row gets 1.
                foreach (IHTMLElement sib in cousins)
                {
                    System.Windows.Forms.Application.DoEvents();
                    int positionIndex = sib.sourceIndex;
                    int currentIndex = element.sourceIndex;
                    if (positionIndex == currentIndex)
                    {
                        break;
                    }

                    if (sib.tagName == element.tagName)
                    {
                        k = k + 1;
                    }
                }
                if (classValue == null)
                {
                    globalxPath = globalxPath + StringTable.GetString185() + elementTag.ToUpper() +
                                  StringTable.GetString190() + k.ToString() + StringTable.GetString247();
                }
                else
                {
                    globalxPath = globalxPath + StringTable.GetString185() + elementTag.ToUpper() +
                                  StringTable.GetString190() + k.ToString() + StringTable.GetString193() +
                                  classValue + StringTable.GetString191();
                }

                if (element.parentElement != null)
                {
                    element = element.parentElement;
                }
                else
                {
                    break;
                }
            }
            String[] eleSep = globalxPath.Split(new char[] { '/' });
            globalxPath = StringTable.GetString0();
            // GetString205 follows each non-empty piece whose index is above 1, so none follows
            // pieces 1 and 0. Example: pieces p0 (empty), p1, p2 and p3 give p3, GetString205, p2,
            // GetString205, p1.
            for (int i = (eleSep.Length - 1); i >= 0; i--)
            {
                System.Windows.Forms.Application.DoEvents();
                if (eleSep[i] != StringTable.GetString0())
                {
                    globalxPath += eleSep[i];
                    if (i > 1)
                    {
                        globalxPath += StringTable.GetString205();
                    }
                }
            }
            return globalxPath;
        }

        /// <summary>
        /// Turns one matched element into MainVariables.ScrapData according to CaptureType, then
        /// has columnUpdate place the value in the grid. The value is the trimmed text
        /// (GetString88), the outer HTML (GetString89), group 1 of GetString90 (GetString91) or an
        /// absolute link (GetString94, GetString95); GetString99 instead clicks the element on the
        /// UI thread and yields no cell. ScrapData is reset first, so a branch that sets nothing
        /// leaves the GetString0 value. Errors are shown in a message box and do not stop the
        /// caller's loop.
        /// </summary>
        public void bind(IHTMLElement ScrapElement, string callby)
        {
            try
            {
                MainVariables.ScrapData = StringTable.GetString0();
                if (MainVariables.CaptureType == StringTable.GetString88())
                {
                    if (ScrapElement.innerText != null)
                    {
                        MainVariables.ScrapData = ScrapElement.innerText.Trim();
                        // Text captures also collect a link into lstLink when the HTML contains
                        // GetString248; HtmlAgilityPack parses only this element's HTML for it.
                        if (ScrapElement.outerHTML.Contains(StringTable.GetString248()))
                        {
                            HtmlAgilityPack.HtmlDocument xDocument = new HtmlAgilityPack.HtmlDocument();
                            xDocument.LoadHtml(ScrapElement.outerHTML);
                            lstLink.Add(xDocument.DocumentNode.SelectSingleNode(StringTable.GetString249()).Attributes[StringTable.GetString248()].Value);
                        }
                    }
                }
                else if (MainVariables.CaptureType == StringTable.GetString89())
                {
                    MainVariables.ScrapData = ScrapElement.outerHTML;
                }
                else if (MainVariables.CaptureType == StringTable.GetString99())
                {
                    // The click goes through Invoke on the UI thread, and DoEvents then lets the
                    // page process it before the next element is bound.
                    lsv_capturedData.Invoke(new MethodInvoker(delegate()
                    {
                        try
                        {
                            ScrapElement.click();
                            Application.DoEvents();
                        }
                        catch
                        {
                        }
                    }));
                }
                else if (MainVariables.CaptureType == StringTable.GetString91())
                {
                    MainVariables.ScrapData = Regex.Match(ScrapElement.outerHTML,   // Group #1
                                                   StringTable.GetString90(),
                                                   RegexOptions.IgnoreCase).Groups[1].Value;
                }
                else if (MainVariables.CaptureType == StringTable.GetString94())
                {
                    try
                    {
                        // Group 1 of GetString92 is tried first; when it yields nothing, the first
                        // match of GetString93 is used. HtmlDecode then turns entities such as
                        // "&amp;" back into "&" before the link is made absolute.
                        MainVariables.MatchString = Regex.Match(ScrapElement.outerHTML,
                                                                StringTable.GetString92(),
                                                                RegexOptions.IgnoreCase).Groups[1].Value;
                        if (MainVariables.MatchString == StringTable.GetString0() ||
                            MainVariables.MatchString == null)
                        {
                            if (MainVariables.MatchString == StringTable.GetString0() ||
                                MainVariables.MatchString == null)
                            {
                                MatchCollection ms = Regex.Matches(ScrapElement.outerHTML,
                                                                   StringTable.GetString93());
                                foreach (Match m in ms)
                                {
                                    MainVariables.MatchString += m.Value;
                                    break;
                                }
                            }
                        }
                        MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
                        lsv_capturedData.Invoke(new MethodInvoker(linkCollector));
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (MainVariables.CaptureType == StringTable.GetString95())
                {
                    // Same extraction as above; linkMake stores the absolute link so
                    // loadConfiguration's FollowURLFound can load it after mining.
                    try
                    {
                        MainVariables.MatchString = Regex.Match(ScrapElement.outerHTML,
                                                                StringTable.GetString92(),
                                                                RegexOptions.IgnoreCase).Groups[1].Value;
                        if (MainVariables.MatchString == StringTable.GetString0() ||
                            MainVariables.MatchString == null)
                        {
                            if (MainVariables.MatchString == StringTable.GetString0() ||
                                MainVariables.MatchString == null)
                            {
                                MatchCollection ms = Regex.Matches(ScrapElement.outerHTML,
                                                                   StringTable.GetString93());
                                foreach (Match m in ms)
                                {
                                    MainVariables.MatchString += m.Value;
                                    break;
                                }
                            }
                        }
                        MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
                        lsv_capturedData.Invoke(new MethodInvoker(linkMake));
                    }
                    catch (Exception)
                    {
                    }
                }

                // columnUpdate runs for every type and itself ignores GetString95, GetString96 and
                // GetString99.
                lsv_capturedData.Invoke(new MethodInvoker(columnUpdate));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// When CaptureNumber is set, replaces ScrapData with every GetString101 match, each
        /// followed by GetString100. Example: three matches yield the three values, each with
        /// GetString100 after it. A null value, or one equal to GetString0, is left as it is.
        /// </summary>
        private void regexFilter()
        {
            if (MainVariables.CaptureNumber)
            {
                if (MainVariables.ScrapData != null && MainVariables.ScrapData != StringTable.GetString0())
                {
                    MatchCollection ms = Regex.Matches(MainVariables.ScrapData, StringTable.GetString101());
                    MainVariables.ScrapData = StringTable.GetString0();
                    foreach (Match m in ms)
                    { MainVariables.ScrapData = MainVariables.ScrapData + m.Value + StringTable.GetString100(); }
                }
            }
        }

        /// <summary>
        /// Same scheme for CaptureURL with GetString93, the pattern bind also falls back on to find
        /// links. columnUpdate runs it before regexFilter and RegEXMail, so with several flags set
        /// each filter works on the previous one's output.
        /// </summary>
        private void filterURL()
        {
            if (MainVariables.CaptureURL)
            {
                if (MainVariables.ScrapData != null && MainVariables.ScrapData != StringTable.GetString0())
                {
                    MatchCollection ms = Regex.Matches(MainVariables.ScrapData, StringTable.GetString93());
                    MainVariables.ScrapData = StringTable.GetString0();
                    foreach (Match m in ms)
                    {
                        MainVariables.ScrapData = MainVariables.ScrapData + m.Value + StringTable.GetString100();
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme for CaptureEmail with GetString102.
        /// </summary>
        private void RegEXMail()
        {
            if (MainVariables.CaptureEmail)
            {
                if (MainVariables.ScrapData != null && MainVariables.ScrapData != StringTable.GetString0())
                {
                    MatchCollection ms = Regex.Matches(MainVariables.ScrapData, StringTable.GetString102());
                    MainVariables.ScrapData = StringTable.GetString0();
                    foreach (Match m in ms)
                    {
                        MainVariables.ScrapData = MainVariables.ScrapData + m.Value + StringTable.GetString100();
                    }
                }
            }
        }

        // Cut the scraped text at the position of the configured expression
        private void applyRegexTrim()
        {
            // RegEXString with every GetString98 removed is searched for in the value. If
            // RegEXString starts with GetString98, the text from that match on is dropped;
            // otherwise (marker later or absent) the text before the match is dropped. Then every
            // occurrence of the search text is removed. Example: "Price" in "Item Price 10" sits
            // at 5, giving "Item " with the leading marker and " 10" without it. A match at 0, or
            // none, cuts nothing.
            if (MainVariables.RegEXString.Length != 0)
            {
                string data = MainVariables.ScrapData;
                int markerIndex = MainVariables.RegEXString.IndexOf(StringTable.GetString98());
                int position = data.IndexOf(MainVariables.RegEXString.Replace(StringTable.GetString98(), StringTable.GetString0()));
                if (markerIndex == 0)
                {
                    if (position > 0) data = data.Substring(0, position);
                    data = data.Replace(MainVariables.RegEXString.Replace(StringTable.GetString98(), StringTable.GetString0()), StringTable.GetString0());
                }
                else
                {
                    if (position > 0) data = data.Remove(0, position);
                    data = data.Replace(MainVariables.RegEXString.Replace(StringTable.GetString98(), StringTable.GetString0()), StringTable.GetString0());
                }
                MainVariables.ScrapData = data;
            }
        }

        private void clearUrlText()
        {
            try
            {
                cboMainUrl.Text = StringTable.GetString0();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops the browser and sets loadingCancelled so a running NavigateAndWait leaves its
        /// loop; errors are ignored.
        /// </summary>
        private void stopLoading()
        {
            try
            {
                browser.Stop();
                loadingCancelled = true;
                lblStatusText.Text = StringTable.GetString242();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the current page's document in MainVariables.DOC, whose all collection
        /// miningPreviewer searches; it runs through Invoke so the DOM is read on the UI thread.
        /// When the page has no document, the earlier value stays.
        /// </summary>
        private void loadDomDocument()
        {
            try
            {
                MainVariables.DOC = (IHTMLDocument2)browser.Document.DomDocument;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called through Invoke by RobotScrapping once the path is built: enables the browser
        /// panel again and shows message 47 with the loading bar while matching runs.
        /// </summary>
        private void AlertTextEmpting()
        {
            try
            {
                pnlBrowser.Enabled = true;
                lblAlertLabel.Text = lstAlertBox.Items[47].ToString();
                lblLoadingBar.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Last UI step of every RobotScrapping run, from its finally block: idle message, bar
        /// hidden, browser panel and navigation enabled again (AllowNavigation may have been turned
        /// off for GetString99 captures).
        /// </summary>
        private void AlertTextDone()
        {
            try
            {
                lblAlertLabel.Text = lstAlertBox.Items[62].ToString();
                lblLoadingBar.Visible = false;
                pnlBrowser.Enabled = true;
                browser.AllowNavigation = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shown once per bound element, through Invoke from miningPreviewer.
        /// </summary>
        private void lblAlertTextMining()
        {
            try
            {
                lblAlertLabel.Text = lstAlertBox.Items[48].ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pads rows, then sizes each column to its content. The catch also absorbs the exception
        /// fillEmptyCells raises on an empty grid, so sizing is skipped then.
        /// </summary>
        private void autoResize()
        {
            try
            {
                fillEmptyCells();
                lsv_capturedData.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds MainVariables.ColumnName as a column to the grid, lstListview and dataTable,
        /// renaming it first if a header already has that name, ignoring case. A name containing
        /// GetString457 has the number after its last GetString457 raised by one (x, GetString457,
        /// 2 becomes x, GetString457, 3); any other name gets GetString458 appended. Headers are
        /// checked in order, so a renamed name is compared only with later ones. When the text
        /// after GetString457 is not a number, Convert.ToInt32 throws and the catch leaves the
        /// column unadded.
        /// </summary>
        private void addUniqueColumn()
        {
            try
            {
                foreach (ColumnHeader c in lsv_capturedData.Columns)
                {
                    System.Windows.Forms.Application.DoEvents();
                    if (c.Text.ToLower() == MainVariables.ColumnName.ToLower())
                    {
                        if (MainVariables.ColumnName.Contains(StringTable.GetString457()))
                        {
                            string number = After(MainVariables.ColumnName, StringTable.GetString457());
                            int nextNum = Convert.ToInt32(number) + 1;
                            MainVariables.ColumnName = Before(MainVariables.ColumnName, StringTable.GetString457());
                            MainVariables.ColumnName =
                                MainVariables.ColumnName + StringTable.GetString457() + nextNum.ToString();
                        }
                        else
                        {
                            MainVariables.ColumnName += StringTable.GetString458();
                        }
                    }
                }
                lsv_capturedData.Columns.Add(MainVariables.ColumnName);
                lsv_capturedData.Columns[lsv_capturedData.Columns.Count - 1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                lstListview.Columns.Add(MainVariables.ColumnName);
                dataTable.Columns.Add(MainVariables.ColumnName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes the extracted link absolute against the address box and stores it as the cell
        /// value; when the URL does not parse, ScrapData keeps the value bind reset it to.
        /// </summary>
        private void linkCollector()
        {
            try
            {
                MainVariables.ScrapData = ToAbsoluteUrl(MainVariables.MatchString, cboMainUrl.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as linkCollector, for follow captures; the last value it stores is what
        /// FollowURLFound loads.
        /// </summary>
        private void linkMake()
        {
            try
            {
                MainVariables.ScrapData = ToAbsoluteUrl(MainVariables.MatchString, cboMainUrl.Text);
            }
            catch
            {
            }
        }

        // A follow capture takes the capture to the clicked link's page; RobotScrapping then sets
        // FollowFlag, and Back returns to the list page.
        private void linkFollow()
        {
            NavigateAndWait(ToAbsoluteUrl(MainVariables.MatchString, cboMainUrl.Text), false);
        }

        // The replay of a follow column goes on to the link its mining found (linkMake).
        private void FollowURLFound()
        {
            // ScrapData holds the link of the last element miningPreviewer bound, since bind
            // overwrites it for each element.
            NavigateAndWait(MainVariables.ScrapData, false);
        }

        // Column update
        private void columnUpdate()
        {
            try
            {
                // Follow (GetString95), regex (GetString96) and click (GetString99) captures add
                // no cells. Other values pass applyRegexTrim, filterURL, regexFilter and RegEXMail
                // in that order; a null value, or one whose trimmed text equals the GetString0
                // value, becomes GetString195, so each mined element still yields a cell.
                if (MainVariables.CaptureType != StringTable.GetString95() &&
                    MainVariables.CaptureType != StringTable.GetString96() &&
                    MainVariables.CaptureType != StringTable.GetString99())
                {
                    applyRegexTrim();
                    filterURL();
                    regexFilter();
                    RegEXMail();
                    if (MainVariables.ScrapData == null)
                    {
                        MainVariables.ScrapData = StringTable.GetString195();
                    }
                    else if (MainVariables.ScrapData.Trim() == StringTable.GetString0())
                    {
                        MainVariables.ScrapData = StringTable.GetString195();
                    }

                    // With more than one column, each value goes into row rowIndex as a new cell,
                    // and a row is created when rowIndex reaches the end. Example: column one made
                    // 5 rows and column two yields 7 values; rows 0 to 4 get a second cell, and
                    // rows 5 and 6 are created with GetString459 in each earlier column's cell.
                    if (lsv_capturedData.Columns.Count > 1)                   // Sub-item regist
                    {
                        if (rowIndex == lsv_capturedData.Items.Count)
                        {
                            lsv_capturedData.Items.Add(StringTable.GetString459());
                            lstListview.Items.Add(StringTable.GetString459());
                            while (lsv_capturedData.Items[rowIndex].SubItems.Count < lsv_capturedData.Columns.Count - 1)
                            {
                                lsv_capturedData.Items[rowIndex].SubItems.Add(StringTable.GetString459());
                                lstListview.Items[rowIndex].SubItems.Add(StringTable.GetString459());
                            }
                        }

                        lsv_capturedData.Items[rowIndex].SubItems.Add(MainVariables.ScrapData);
                        lstListview.Items[rowIndex].SubItems.Add(MainVariables.ScrapData);
                        rowIndex++;
                    }
                    else
                    {
                        // With one column, each value starts a new row and is also recorded in
                        // lstStatus.
                        lsv_capturedData.Items.Add(MainVariables.ScrapData);
                        lstStatus.Add(MainVariables.ScrapData);
                        lstListview.Items.Add(MainVariables.ScrapData);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as loadDomDocument; loadConfiguration calls it for each entry after any Back or
        /// Forward, so mining reads the page shown at that moment.
        /// </summary>
        private void reloadDomDocument()
        {
            try
            {
                MainVariables.DOC = (IHTMLDocument2)browser.Document.DomDocument;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets the alert label at the end of loadConfiguration.
        /// </summary>
        private void AfterScrappingMiningThread()
        {
            lblAlertLabel.Text = lstAlertBox.Items[62].ToString();
        }

        /// <summary>
        /// Loads the first link of the external-links list; an empty list throws and is ignored,
        /// leaving the page as it was.
        /// </summary>
        private void goOpenUrlThread()
        {
            try
            {
                NavigateAndWait(MainVariables.LinkList[0], false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as goOpenUrlThread, used for the generated numbered list.
        /// </summary>
        private void mainFrm_previewer()
        {
            try
            {
                NavigateAndWait(MainVariables.LinkList[0], false);
            }
            catch
            {
            }
        }

        #region Toolstrip buttons

        private void shortCutPageSetupToolStripButton_Click(object sender, EventArgs e)
        {
            browser.ShowPageSetupDialog();
        }

        private void shortCutPrintToolStripButton_Click(object sender, EventArgs e)
        {
            browser.ShowPrintDialog();
        }

        private void shortCutPreviewToolStripButton_Click(object sender, EventArgs e)
        {
            browser.ShowPrintPreviewDialog();
        }

        private void shortCutPropToolStripButton_Click(object sender, EventArgs e)
        {
            browser.ShowPropertiesDialog();
        }

        /// <summary>
        /// Close raises FormClosing, which chooses between the prompt, the scheduled exit and the
        /// restart.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region ContextMenu Event Handler

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            browser.Document.ExecCommand(StringTable.GetString250(), false, null);
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            browser.Document.ExecCommand(StringTable.GetString250(), false, null);
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            browser.Document.ExecCommand(StringTable.GetString251(), false, null);
        }

        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            browser.Document.ExecCommand(StringTable.GetString252(), true, null);
        }

        #endregion

        #region Delete Browser History

        private void clearHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteBrowsingHistory();
        }

        // Show DeleteBrowsingHistory form
        // Delete history or temporary files
        private void deleteBrowsingHistory()
        {
            // Starts GetString253 with argument GetString254 when History is checked, and with
            // GetString255 and GetString256 when TempFiles is checked. The processes run on their
            // own; nothing waits for them or reads their result.
            DeleteBrowsingHistory clearHistory = new DeleteBrowsingHistory();
            if (clearHistory.ShowDialog() == DialogResult.OK)
            {
                if (clearHistory.History.Checked)
                {
                    Process.Start(StringTable.GetString253(), StringTable.GetString254());
                }
                if (clearHistory.TempFiles.Checked)
                {
                    Process.Start(StringTable.GetString253(), StringTable.GetString255());
                    Process.Start(StringTable.GetString253(), StringTable.GetString256());
                }
            }
        }

        private void clearHistoryToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            deleteBrowsingHistory();
        }

        #endregion

        #region Options Events

        // Show option's form and reload the bookmarks
        private void initSetting()
        {
            frmSettings Setting = new frmSettings(this);
            Setting.ShowDialog();
            // The menu is cleared before readLinks, which appends, so each bookmark appears once.
            bookmarksDropDownButton.DropDownItems.Clear();
            readLinks();
        }

        private void miningOptionToolStripButton_Click(object sender, EventArgs e)
        {
            initSetting();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            initSetting();
        }

        #endregion

        #region Help menu

        private void helpContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cipher.LaunchInBackground(AppState.HelpUrl);
        }

        /// <summary>
        /// Shows the purchase form, then applies AppState.ym as updateRegistrationMenu does; errors
        /// from the licensing code are ignored.
        /// </summary>
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                LicenseManager.ShowBuyForm();
                if (AppState.ym)
                {
                    newSessionItem.Visible = true;
                    registerToolStripMenuItem.Visible = false;
                    purchaseToolStripMenuItem.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void purchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cipher.LaunchInBackground(AppState.PurchaseUrl);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm about = new AboutForm();
            about.ShowDialog();
        }

        private void checkUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The panel is shown and painted (Update, then DoEvents) before CheckForUpdate runs on
            // this thread, and hidden once it returns.
            pnlScrolling.Visible = true;
            pnlScrolling.Update();
            Application.DoEvents();
            Cipher.CheckForUpdate(true, this);
            pnlScrolling.Visible = false;
        }

        private void newSessionItem_Click(object sender, EventArgs e)
        {
            // Builds the question from alert 5 with two replacements (GetString289 by
            // GetString290, GetString291 by GetString292). When confirmed and
            // LicenseManager.Launch returns 1, register shows again, the session item hides and
            // AppState.ym is cleared; any other return changes nothing.
            string message = lstAlertBox.Items[5].ToString().Replace(StringTable.GetString289(), StringTable.GetString290());
            message = message.Replace(StringTable.GetString291(), StringTable.GetString292());
            WindowTitlePatcher.PatchMsgBox(new string[] { lstAlertBox.Items[11].ToString(), lstAlertBox.Items[12].ToString() });
            if (MessageBox.Show(message, StringTable.GetString0(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (LicenseManager.Launch() == 1)
                {
                    registerToolStripMenuItem.Visible = true;
                    newSessionItem.Visible = false;
                    AppState.ym = false;
                }
            }
        }

        #endregion

        #region Bookmark Method

        /// <summary>
        /// Stops with a message when a bookmark's text equals the current URL. Otherwise it saves
        /// the page, provided its Host differs from the GetString0 value, and opens the drop-down
        /// either way; FoldersInitialization runs before anything is written.
        /// </summary>
        private void addBookmarkToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                FoldersInitialization();
                foreach (ToolStripDropDownItem item in bookmarksDropDownButton.DropDownItems)
                {
                    if (item.Text == browser.Url.ToString())
                    {
                        WindowTitlePatcher.PatchMsgBox(new string[] { lstAlertBox.Items[10].ToString() });
                        MessageBox.Show(lstAlertBox.Items[18].ToString(), lstAlertBox.Items[43].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                if (browser.Url.Host != StringTable.GetString0()) urlHistoryAdd(browser.Url.ToString(), browser.Url.ToString());
                bookmarksDropDownButton.ShowDropDown();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
            }
        }

        // Add urls
        private void urlHistoryAdd(String strUrl, String strText)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                XmlElement link = doc.CreateElement(StringTable.GetString257());
                link.SetAttribute(StringTable.GetString258(), strUrl);
                link.InnerText = strText;
                if (File.Exists(MainVariables.linksXml) == false)
                {
                    XmlElement Url = doc.CreateElement(StringTable.GetString259());
                    doc.AppendChild(Url);
                    Url.AppendChild(link);
                }
                else
                {
                    doc.Load(MainVariables.linksXml);
                    doc.DocumentElement.AppendChild(link);
                }
                doc.Save(MainVariables.linksXml);

                addMenuItem(link.InnerText, strUrl);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
            }
        }

        // historyUrl's items click event
        private void item_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                toolStripMenuItem = (ToolStripMenuItem)sender;
                bookmarkText = toolStripMenuItem.Text;
                if (e.Button == MouseButtons.Right)
                    urlHistoryAddContextMenuStrip.Show(Control.MousePosition);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
            }
        }

        /// <summary>
        /// Loads the bookmark's URL, kept in Tag by addMenuItem.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripMenuItem = (ToolStripMenuItem)sender;
                NavigateAndWait(toolStripMenuItem.Tag.ToString(), false);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
            }
        }

        /// <summary>
        /// Uses the item recorded by the right-click that opened the menu.
        /// </summary>
        private void openUrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NavigateAndWait(toolStripMenuItem.Tag.ToString(), false);
        }

        // historyUrl's "Remove" contextMenu
        private void RemoveToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The menu item goes first; then the first element in file order whose text equals
                // bookmarkText is removed and the file rewritten, so with two bookmarks of the
                // same text the earlier one in the file is the one removed.
                bookmarksDropDownButton.DropDownItems.Remove(toolStripMenuItem);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(MainVariables.linksXml);
                XmlElement node = doc.DocumentElement;

                foreach (XmlElement nd in node.ChildNodes)
                {
                    // Remove, like rename, matches the element text against the item text kept
                    // in bookmarkText.
                    if (nd.InnerText.Equals(bookmarkText))
                    {
                        node.RemoveChild(nd);
                        break;
                    }
                }
                doc.Save(MainVariables.linksXml);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
            }
        }

        // historyUrl's "Rename" contextMenu
        private void renameToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // On OK, the first element whose text equals bookmarkText gets the new name, the file
            // is rewritten and the menu item is renamed to match; the URL in Tag and in the
            // attribute stays the same.
            try
            {
                RenameLink rname = new RenameLink(bookmarkText);
                if (rname.ShowDialog() == DialogResult.OK)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(MainVariables.linksXml);
                    foreach (XmlElement node in doc.DocumentElement.ChildNodes)
                    {
                        if (node.InnerText.Equals(bookmarkText))
                        {
                            node.InnerText = rname.newName.Text;
                            break;
                        }
                    }
                    doc.Save(MainVariables.linksXml);
                    toolStripMenuItem.Text = rname.newName.Text;
                    bookmarksDropDownButton.ShowDropDown();
                }
                rname.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
            }
        }

        private void addBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addBookmarkToolStripButton.PerformClick();
        }
        #endregion

        #region Mining, configuration and tasks

        /// <summary>
        /// frmMine gets this form and runs modally; updateRegistrationMenu then applies AppState.ym
        /// again.
        /// </summary>
        private void mineToolStripButton_Click(object sender, EventArgs e)
        {
            frmMine Makepage = new frmMine(this);
            Makepage.ShowDialog(this);
            updateRegistrationMenu();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PerformClick does nothing while the button is disabled, so this menu item follows
            // the button's state.
            openConfigToolStripButton.PerformClick();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveConfigToolStripButton.PerformClick();
        }

        private void tasksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tasks tasks = new Tasks(this);
            tasks.ShowDialog();
        }

        // Save the current scraper configuration as XML
        private void saveConfigToolStripButton_Click(object sender, EventArgs e)
        {
            // Returns before the try when busy, so the finally block does not clear a flag another
            // operation holds.
            if (isMultiplexed())
            {
                return;
            }
            try
            {
                saveFileDialog.Filter = StringTable.GetString260();
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    MainVariables.ConfigXml = saveFileDialog.FileName;
                    // A null encoding makes XmlTextWriter write UTF-8 without an encoding
                    // attribute; an existing file is overwritten.
                    XmlTextWriter writer = new XmlTextWriter(MainVariables.ConfigXml, null);
                    writer.WriteStartDocument();
                    // Layout: root GetString261 holds GetString140, which holds one GetString262
                    // list of GetString263 start URLs followed by one GetString264 element per
                    // Config entry with eleven child fields; loadConfiguration reads the start
                    // URLs and entries back, each field by its element name.
                    writer.WriteStartElement(StringTable.GetString261());
                    writer.WriteStartElement(StringTable.GetString140());
                    writer.WriteStartElement(StringTable.GetString262());
                    foreach (string mainUrl in MainVariables.MainUrls)
                    {
                        writer.WriteStartElement(StringTable.GetString263());
                        writer.WriteString(mainUrl);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    foreach (ConfigurationClass config in MainVariables.Config)
                    {
                        Application.DoEvents();
                        writer.WriteStartElement(StringTable.GetString264());
                        writer.WriteStartElement(StringTable.GetString265());
                        writer.WriteString(config.Xpath);
                        writer.WriteEndElement();
                        writer.WriteStartElement(StringTable.GetString266());
                        writer.WriteString(config.Type);
                        writer.WriteEndElement();
                        writer.WriteStartElement(StringTable.GetString74());
                        writer.WriteString(config.ColumnName);
                        writer.WriteEndElement();
                        writer.WriteStartElement(StringTable.GetString267());
                        // Booleans are written with bool.ToString; loadConfiguration reads a field
                        // as false only when its text equals GetString288.
                        writer.WriteString(config.FollowLink.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement(StringTable.GetString268());
                        writer.WriteString(config.CaptureURL.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement(StringTable.GetString269());
                        writer.WriteString(config.CaptureNumber.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement(StringTable.GetString270());
                        writer.WriteString(config.CaptureEmail.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement(StringTable.GetString271());
                        writer.WriteString(config.FollowNumber.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement(StringTable.GetString272());
                        writer.WriteString(config.Pages);
                        writer.WriteEndElement();
                        writer.WriteStartElement(StringTable.GetString273());
                        writer.WriteString(config.RegEXEpression);
                        writer.WriteEndElement();
                        writer.WriteStartElement(StringTable.GetString274());
                        writer.WriteString(config.NextPageMine.ToString());
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.Close();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
            }
            finally
            {
                AppState.IsBusy = false;
            }
        }

        // Open a saved configuration (or the scheduled one) and run it
        private void openConfigToolStripButton_Click(object sender, EventArgs e)
        {
            // loading records that loadConfiguration was started and now owns IsBusy; otherwise
            // the finally block clears it.
            bool loading = false;
            try
            {
                if (isMultiplexed())
                {
                    return;
                }
                // Interactive: a file is chosen and replayed on a worker thread, and this handler
                // returns at once.
                if (MainVariables.ShedularArg == StringTable.GetString0())
                {
                    openFileDialog.Filter = StringTable.GetString260();
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        MainVariables.RefreshVariables();
                        MainVariables.ConfigXml = openFileDialog.FileName;
                        m_Thread = new Thread(new ThreadStart(loadConfiguration));
                        m_Thread.Start();
                        // loadConfiguration clears AppState.IsBusy when it ends.
                        loading = true;
                    }
                }
                else
                {
                    // Scheduled run: the schedule file for ShedularArg under LocalApplicationData
                    // names the configuration, the result setting, the pages setting (the last
                    // matching node wins for each) and the interval of the next run.
                    MainVariables.RefreshVariables();
                    XmlDocument scheduleDoc = new XmlDocument();
                    scheduleDoc.XmlResolver = null;
                    MainVariables.ShedularXml = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                                                StringTable.GetString275() + MainVariables.ShedularArg + StringTable.GetString276();
                    if (File.Exists(MainVariables.ShedularXml))
                    {
                        scheduleDoc.Load(MainVariables.ShedularXml);
                        XmlNodeList nodes = scheduleDoc.SelectNodes(StringTable.GetString277());
                        foreach (XmlNode node in nodes)
                        {
                            MainVariables.ConfigXml = node.InnerText;
                        }
                        nodes = scheduleDoc.SelectNodes(StringTable.GetString278());
                        foreach (XmlNode node in nodes)
                        {
                            MainVariables.SheduleSaveResult = node.InnerText;
                        }
                        nodes = scheduleDoc.SelectNodes(StringTable.GetString279());
                        foreach (XmlNode node in nodes)
                        {
                            MainVariables.ShedulePages = node.InnerText;
                        }
                        nodes = scheduleDoc.SelectNodes(StringTable.GetString280());
                        foreach (XmlNode node in nodes)
                        {
                            // For each interval node a Task Scheduler task named ShedularArg is
                            // registered to start this executable with the same argument 60
                            // minutes (one hour), 1440 (one day), 10080 (seven days) or 43200
                            // (thirty days) from now, depending on which of GetString282 to
                            // GetString285 the text equals.
                            string interval = node.InnerText;
                            using (TaskService taskService = new TaskService())
                            {
                                TaskDefinition definition = taskService.NewTask();
                                definition.RegistrationInfo.Description = StringTable.GetString281();
                                Trigger trigger = Trigger.CreateTrigger(TaskTriggerType.Time);
                                if (interval == StringTable.GetString282())
                                {
                                    trigger.StartBoundary = DateTime.Now.AddMinutes(60);
                                }
                                if (interval == StringTable.GetString283())
                                {
                                    trigger.StartBoundary = DateTime.Now.AddMinutes(1440);
                                }
                                if (interval == StringTable.GetString284())
                                {
                                    trigger.StartBoundary = DateTime.Now.AddMinutes(10080);
                                }
                                if (interval == StringTable.GetString285())
                                {
                                    trigger.StartBoundary = DateTime.Now.AddMinutes(43200);
                                }
                                definition.Triggers.Add(trigger);
                                definition.Actions.Add(new ExecAction(Application.ExecutablePath, MainVariables.ShedularArg, null));
                                taskService.RootFolder.RegisterTaskDefinition(MainVariables.ShedularArg, definition);
                            }
                        }
                    }
                    m_Thread = new Thread(new ThreadStart(loadConfiguration));
                    m_Thread.Start();
                    // isMultiplexed set AppState.IsBusy above and loadConfiguration clears it in its
                    // finally block, so this loop waits for loading to end while keeping the UI
                    // responsive.
                    while (AppState.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                if (!loading) AppState.IsBusy = false;
                // After a scheduled run: New leaves capture mode and enables Mine when entries
                // were loaded, the UI thread pauses two seconds, Mine runs, and Close ends the
                // process through FormClosing's scheduled branch.
                if (MainVariables.ShedularArg != StringTable.GetString0())
                {
                    newScraperToolStripButton.PerformClick();
                    Thread.Sleep(2000);
                    mineToolStripButton.PerformClick();
                    Close();
                }
            }
        }

        /// <summary>
        /// Replays a saved scraper on a worker thread. It adds the stored start URLs to MainUrls,
        /// loads the first and enters capture mode; then, for each entry, it restores the shared
        /// MainVariables fields, makes the column, appends a Config entry and mines the current
        /// page as a capture would. When the file does not exist nothing happens; an entry without
        /// a field, or with a non-numeric GetString271, ends the replay through the empty catch.
        /// The finally block always resets the labels and clears IsBusy, which the scheduled branch
        /// of openConfigToolStripButton_Click waits for.
        /// </summary>
        private void loadConfiguration()
        {
            try
            {
                bool followed = false;
                bool wasForward = false;
                XmlDocument configDoc = new XmlDocument();
                configDoc.XmlResolver = null;
                if (File.Exists(MainVariables.ConfigXml))
                {
                    configDoc.Load(MainVariables.ConfigXml);
                    XmlNodeList nodes = configDoc.SelectNodes(StringTable.GetString286());
                    foreach (XmlNode node in nodes)
                    {
                        Application.DoEvents();
                        MainVariables.MainUrls.Add(node.InnerText);
                        Application.DoEvents();
                    }
                    // Runs on the UI thread and blocks this worker until the first page has loaded
                    // and Capture has switched modes; with no start URL, nodes[0] throws, the
                    // inner catch absorbs it and capture mode is not entered.
                    lsv_capturedData.Invoke(new MethodInvoker(delegate()
                    {
                        try
                        {
                            NavigateAndWait(nodes[0].InnerText, false);
                            captureToolStripButton.PerformClick();
                        }
                        catch
                        {
                        }
                    }));
                    nodes = configDoc.SelectNodes(StringTable.GetString287());
                    foreach (XmlNode node in nodes)
                    {
                        Application.DoEvents();
                        MainVariables.GlobalXpath = node[StringTable.GetString265()].InnerText;
                        MainVariables.CaptureType = node[StringTable.GetString266()].InnerText;
                        MainVariables.ColumnName = node[StringTable.GetString74()].InnerText;
                        MainVariables.RegEXString = node[StringTable.GetString273()].InnerText;
                        // Each flag is false only when its text equals GetString288; any other
                        // text reads as true.
                        if (node[StringTable.GetString267()].InnerText == StringTable.GetString288())
                        {
                            MainVariables.FollowFlag = false;
                        }
                        else
                        {
                            MainVariables.FollowFlag = true;
                        }
                        if (node[StringTable.GetString268()].InnerText == StringTable.GetString288())
                        {
                            MainVariables.CaptureURL = false;
                        }
                        else
                        {
                            MainVariables.CaptureURL = true;
                        }
                        if (node[StringTable.GetString269()].InnerText == StringTable.GetString288())
                        {
                            MainVariables.CaptureNumber = false;
                        }
                        else
                        {
                            MainVariables.CaptureNumber = true;
                        }
                        if (node[StringTable.GetString270()].InnerText == StringTable.GetString288())
                        {
                            MainVariables.CaptureEmail = false;
                        }
                        else
                        {
                            MainVariables.CaptureEmail = true;
                        }
                        if (node[StringTable.GetString274()].InnerText == StringTable.GetString288())
                        {
                            MainVariables.NextPageMine = false;
                            // frmMine.next is kept equal to NextPageMine.
                            frmMine.next = false;
                        }
                        else
                        {
                            MainVariables.NextPageMine = true;
                            frmMine.next = true;
                        }
                        // FollowNumber comes from the file and is stored in the entry only for
                        // follow entries, further below.
                        MainVariables.FollowNumber = Convert.ToInt32(node[StringTable.GetString271()].InnerText);
                        MainVariables.ScrapPages = node[StringTable.GetString272()].InnerText;
                        if (MainVariables.ColumnName != StringTable.GetString0())
                        {
                            makeNewColumn();
                        }
                        // Config[IndexNumber] is the entry just added: IndexNumber is set to
                        // Config.Count before Add, as frmMine also moves it (as a grid row).
                        MainVariables.IndexNumber = MainVariables.Config.Count;
                        MainVariables.Config.Add(new ConfigurationClass());
                        MainVariables.Config[MainVariables.IndexNumber].Xpath = MainVariables.GlobalXpath;
                        MainVariables.Config[MainVariables.IndexNumber].Type = MainVariables.CaptureType;
                        MainVariables.Config[MainVariables.IndexNumber].ColumnName = MainVariables.ColumnName;
                        MainVariables.Config[MainVariables.IndexNumber].FollowLink = MainVariables.FollowFlag;
                        MainVariables.Config[MainVariables.IndexNumber].CaptureURL = MainVariables.CaptureURL;
                        MainVariables.Config[MainVariables.IndexNumber].CaptureNumber = MainVariables.CaptureNumber;
                        MainVariables.Config[MainVariables.IndexNumber].CaptureEmail = MainVariables.CaptureEmail;
                        MainVariables.Config[MainVariables.IndexNumber].FollowNumber = 0;
                        MainVariables.Config[MainVariables.IndexNumber].Pages = MainVariables.ScrapPages;
                        MainVariables.Config[MainVariables.IndexNumber].RegEXEpression = MainVariables.RegEXString;
                        MainVariables.Config[MainVariables.IndexNumber].NextPageMine = MainVariables.NextPageMine;
                        // followed turns true with the first follow entry. After that, an entry
                        // with FollowLink false goes Back to the list page if the last move was
                        // forward, and one with FollowLink true goes Forward while history allows.
                        // Example: entries text, follow, text (false), text (true) are mined on
                        // the list page, on the list page before loading the link, back on the
                        // list page, then forward on the linked page.
                        if (followed)
                        {
                            // Go back to the list page, or forward again to the followed page
                            lsv_capturedData.Invoke(new MethodInvoker(delegate()
                            {
                                try
                                {
                                    string currentUrl = browser.Url.ToString();
                                    if (!MainVariables.FollowFlag)
                                    {
                                        if (wasForward)
                                        {
                                            browser.GoBack();
                                            // Waits first for the URL to change, then for the new
                                            // page to finish loading.
                                            while (currentUrl == browser.Url.ToString())
                                            {
                                                Application.DoEvents();
                                            }
                                            while (browser.ReadyState != WebBrowserReadyState.Complete)
                                            {
                                                Application.DoEvents();
                                                lblStatusText.Text = browser.StatusText;
                                            }
                                            wasForward = false;
                                        }
                                    }
                                    else
                                    {
                                        if (browser.CanGoForward)
                                        {
                                            browser.GoForward();
                                            while (currentUrl == browser.Url.ToString())
                                            {
                                                Application.DoEvents();
                                            }
                                            while (browser.ReadyState != WebBrowserReadyState.Complete)
                                            {
                                                Application.DoEvents();
                                                lblStatusText.Text = browser.StatusText;
                                            }
                                            wasForward = true;
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }));
                        }
                        lsv_capturedData.Invoke(new MethodInvoker(reloadDomDocument));
                        // Follow entries mine links on the current page, then FollowURLFound loads
                        // the last one found; the browser is then one step forward, hence
                        // wasForward. GetString96 entries mine nothing.
                        if (MainVariables.CaptureType == StringTable.GetString95())
                        {
                            MainVariables.FollowFlag = true;
                            followed = true;
                            wasForward = true;
                            miningPreviewer();
                            lsv_capturedData.Invoke(new MethodInvoker(FollowURLFound));
                        }
                        else if (MainVariables.CaptureType != StringTable.GetString96())
                        {
                            miningPreviewer();
                        }
                        MainVariables.ScrapPages = StringTable.GetString0();
                        if (MainVariables.CaptureType == StringTable.GetString95())
                        {
                            MainVariables.FollowFlag = true;
                            MainVariables.Config[MainVariables.IndexNumber].FollowNumber = MainVariables.FollowNumber;
                        }
                        MainVariables.IndexNumber++;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Labels are updated through Invoke because this runs on the worker thread.
                lblAlertLabel.Invoke(new MethodInvoker(delegate() { lblStatusText.Text = StringTable.GetString242(); }));
                lblAlertLabel.Invoke(new MethodInvoker(AfterScrappingMiningThread));
                AppState.IsBusy = false;
            }
        }

        private void externalLinksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showExternalLinks();
        }

        private void externalLinksToolStripButton_Click(object sender, EventArgs e)
        {
            showExternalLinks();
        }

        // Build the list of pages to mine from the external links dialog
        private void showExternalLinks()
        {
            Form externalLinks = new frmExternalLinks(this);
            DialogResult result = externalLinks.ShowDialog();
            // Yes: the dialog's link1st text is taken as one URL per line, split on newline only.
            // The first URL is loaded, Capture is clicked, and every URL is added to MainUrls
            // once, so Save keeps them all as start pages.
            if (result == DialogResult.Yes)
            {
                MainVariables.LinkList = new List<string>(MainVariables.link1st.Split(new char[] { '\n' }));
                lsv_capturedData.Invoke(new MethodInvoker(goOpenUrlThread));
                captureToolStripButton.PerformClick();
                foreach (string link in MainVariables.LinkList)
                {
                    if (!MainVariables.MainUrls.Contains(link))
                    {
                        MainVariables.MainUrls.Add(link);
                    }
                }
            }
            else if (result == DialogResult.OK)
            {
                MainVariables.LinkList = new List<string>();
                // With link1st "p", linknumber 3 and Counter 3, step 1 gives p3, p4, p5. Step 5
                // gives p3, p8, p13. linklast is appended to each.
                if (MainVariables.Step == 1)
                {
                    for (int i = 0; i < MainVariables.Counter; i++)
                    {
                        MainVariables.LinkList.Add(MainVariables.link1st + (MainVariables.linknumber + i).ToString() + MainVariables.linklast);
                    }
                }
                else
                {
                    for (int i = 0; i < MainVariables.Counter; i++)
                    {
                        MainVariables.LinkList.Add(MainVariables.link1st + (MainVariables.linknumber + MainVariables.Step * i).ToString() + MainVariables.linklast);
                    }
                }
                // As above: load the first generated URL, enter capture mode and record every URL
                // once in MainUrls. With Counter 0 the list is empty and no page is loaded.
                lsv_capturedData.Invoke(new MethodInvoker(mainFrm_previewer));
                captureToolStripButton.PerformClick();
                foreach (string link in MainVariables.LinkList)
                {
                    if (!MainVariables.MainUrls.Contains(link))
                    {
                        MainVariables.MainUrls.Add(link);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread, driven by the DoEvents loop in NavigateAndWait.
        /// </summary>
        private void tmrProgressBar_Tick(object sender, EventArgs e)
        {
            progressTickCount++;
        }

        #endregion

        #region Page scrolling

        /// <summary>
        /// Every tmrScroll tick (5000 ms, set in InitializeComponent) keeps the scrolling panel in
        /// front and runs a scroll pass that watches the page height.
        /// </summary>
        private void tmrScroll_Tick(object sender, EventArgs e)
        {
            btnStopScrolling.Visible = true;
            pnlScrolling.Visible = true;
            pnlScrolling.BringToFront();
            scrollPage(true);
        }

        /// <summary>
        /// Runs one pass at once without height checks, then leaves further passes to tmrScroll
        /// until scrollPage or the stop button ends them.
        /// </summary>
        private void autoScrollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnStopScrolling.Visible = true;
            pnlScrolling.Visible = true;
            pnlScrolling.BringToFront();
            scrollPage(false);
            tmrScroll.Start();
        }

        // Scroll down the page so that content loaded on demand gets rendered
        private void scrollPage(bool checkHeight)
        {
            // Each pass scrolls to ten positions, offsets 0, 10000 and so on up to 90000 on both
            // axes, pumping messages after each. With checkHeight, every position is a reading of
            // the body's scroll height: a larger height is recorded, otherwise
            // unchangedScrollCount grows, and its 50th reading stops the timer and hides the
            // panel.
            int offset = 0;
            do
            {
                scrollPoint = new Point(offset, offset);
                if (browser.Document != null)
                {
                    browser.Document.Window.ScrollTo(scrollPoint);
                }
                if (checkHeight)
                {
                    if (maxScrollHeight < browser.Document.Body.ScrollRectangle.Size.Height)
                    {
                        maxScrollHeight = browser.Document.Body.ScrollRectangle.Size.Height;
                    }
                    else
                    {
                        // Example: for a page that never grows, the first reading records its
                        // height, that pass adds 9 and each later pass 10, so the count reaches 50
                        // on the first reading of the sixth tick.
                        unchangedScrollCount++;
                        if (unchangedScrollCount == 50)
                        {
                            unchangedScrollCount = 0;
                            maxScrollHeight = 0;
                            tmrScroll.Stop();
                            pnlScrolling.Visible = false;
                        }
                    }
                }
                offset += 10000;
                Application.DoEvents();
            } while (offset < 100000);
        }

        /// <summary>
        /// Stops further passes and hides the panel; a pass already running still finishes its ten
        /// positions.
        /// </summary>
        private void btnStopScrolling_Click(object sender, EventArgs e)
        {
            tmrScroll.Stop();
            pnlScrolling.Visible = false;
        }

        #endregion

        #region Export

        /// <summary>
        /// saveoption chooses AppState.SaveFormat, which picks the save dialog's filter
        /// (GetString199 or GetString201). When a file name results, exportWorker writes it; IsBusy
        /// and saveFileName are cleared afterwards.
        /// </summary>
        private void exportResults()
        {
            try
            {
                // At least one row is required.
                if (lsv_capturedData.Items.Count > 0)
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    saveoption option = new saveoption();
                    option.ShowDialog();
                    option.Dispose();
                    if (AppState.SaveFormat != StringTable.GetString0())
                    {
                        dialog.FileName = StringTable.GetString0();
                        if (AppState.SaveFormat == StringTable.GetString199()) dialog.Filter = StringTable.GetString200() + AppState.SaveFormat;
                        else if (AppState.SaveFormat == StringTable.GetString201()) dialog.Filter = StringTable.GetString202() + AppState.SaveFormat;
                        // The dialog result is not read; a cancelled dialog leaves FileName at the
                        // GetString0 value it was given, which the check below treats as no file.
                        dialog.ShowDialog();
                        saveFileName = dialog.FileName;
                    }
                    else saveFileName = StringTable.GetString0();
                    try
                    {
                        if (saveFileName != StringTable.GetString0() && saveFileName != null)
                        {
                            // This thread keeps pumping because the worker writes through
                            // pnlScrolling.Invoke, which needs the UI thread to process it.
                            exportWorker.RunWorkerAsync();
                            while (exportWorker.IsBusy)
                            {
                                Application.DoEvents();
                            }
                        }
                    }
                    catch
                    {
                        WindowTitlePatcher.PatchMsgBox(new string[] { lstAlertBox.Items[10].ToString() });
                        MessageBox.Show(lstAlertBox.Items[31].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    finally
                    {
                        AppState.IsBusy = false;
                        saveFileName = StringTable.GetString0();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An empty grid only shows GetString293. Otherwise a session with AppState.ym false sees
        /// the purchase form first, and the export runs only if ym is true afterwards.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lsv_capturedData.Items.Count == 0)
            {
                MessageBox.Show(StringTable.GetString293(), StringTable.GetString0());
            }
            else
            {
                try
                {
                    if (!AppState.ym) LicenseManager.ShowBuyForm();
                    if (AppState.ym) exportResults();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message + exc.StackTrace);
                }
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker's thread. The file is opened here, but the rows are written
        /// on the UI thread through pnlScrolling.Invoke, since they are read from the grid.
        /// Extension GetString203 writes plain cells and GetString204 cells with GetString633 in
        /// front; the comparison is exact, and any other extension writes nothing. FileMode.Create
        /// overwrites an existing file, and the finally block closes writer and stream, ignoring
        /// the error when neither was opened.
        /// </summary>
        private void exportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            FileStream stream = null;
            StreamWriter writer = null;
            try
            {
                FileInfo info = new FileInfo(saveFileName);
                if (info.Extension == StringTable.GetString203())
                {
                    stream = new FileStream(saveFileName, FileMode.Create, FileAccess.Write);
                    writer = new StreamWriter(stream);
                    pnlScrolling.Invoke(new MethodInvoker(delegate() { WriteCsvRows(writer); }));
                }
                else if (info.Extension == StringTable.GetString204())
                {
                    try
                    {
                        stream = new FileStream(saveFileName, FileMode.Create, FileAccess.Write);
                        writer = new StreamWriter(stream);
                        pnlScrolling.Invoke(new MethodInvoker(delegate() { WriteCsvRowsWithPrefix(writer); }));
                    }
                    catch
                    {
                        WindowTitlePatcher.PatchMsgBox(new string[] { lstAlertBox.Items[10].ToString() });
                        MessageBox.Show(lstAlertBox.Items[15].ToString() + saveFileName + lstAlertBox.Items[44].ToString(),
                                        lstAlertBox.Items[0].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            finally
            {
                try
                {
                    writer.Close();
                    writer = null;
                    stream.Close();
                    stream = null;
                }
                catch
                {
                }
            }
        }

        private void WriteCsvRows(StreamWriter writer)
        {
            WriteCsv(writer, false);
        }

        private void WriteCsvRowsWithPrefix(StreamWriter writer)
        {
            WriteCsv(writer, true);
        }

        // Write the header and all rows, cells cleaned of separators
        private void WriteCsv(StreamWriter writer, bool withPrefix)
        {
            try
            {
                foreach (ColumnHeader column in lsv_capturedData.Columns)
                {
                    writer.Write(cleanCsvValue(column.Text));
                    writer.Write(StringTable.GetString632());
                }
                writer.Write(StringTable.GetString290());
                int rowCount = lsv_capturedData.Items.Count;
                for (int row = 0; row < rowCount; row++)
                {
                    int cellCount = lsv_capturedData.Items[row].SubItems.Count;
                    for (int cell = 0; cell < cellCount; cell++)
                    {
                        string value = StringTable.GetString0();
                        if (lsv_capturedData.Items[row].SubItems[cell].Text != StringTable.GetString0())
                        {
                            value = cleanCsvValue(lsv_capturedData.Items[row].SubItems[cell].Text);
                        }
                        writer.Write(withPrefix ? StringTable.GetString633() + value : value);
                        writer.Write(StringTable.GetString632());
                    }
                    writer.Write(StringTable.GetString290());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns commas, tabs, line feeds and carriage returns into spaces, one for one, so a value
        /// keeps its length. Example: "a,b\r\nc" becomes "a b  c".
        /// </summary>
        private static string cleanCsvValue(string value)
        {
            value = value.Replace(',', ' ');
            value = value.Replace('\t', ' ');
            value = value.Replace('\n', ' ');
            value = value.Replace('\r', ' ');
            return value;
        }

        private void statusCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(lstStatus.Count.ToString());
        }

        private void domDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string domText = browser.Document.DomDocument.ToString();
        }

        #endregion

        #region Language

        /// <summary>
        /// Asks first (alert 1); on No nothing is stored. Otherwise the item's Tag becomes
        /// AppState.CultureName; it is written to registry value GetString294 when
        /// RegistryHelper.OpenAppKey returns a key, applied to this thread's UI culture, and used
        /// to pick the menu image as mainFrm_Load does. A second question offers a restart; on Yes,
        /// activatedNewInstance is set before Application.Restart so FormClosing lets the form
        /// close without prompting.
        /// </summary>
        private void changeLanguage(ToolStripMenuItem selectedToolStripMenuItem)
        {
            WindowTitlePatcher.PatchMsgBox(new string[] { lstAlertBox.Items[11].ToString(), lstAlertBox.Items[12].ToString() });
            if (MessageBox.Show(lstAlertBox.Items[1].ToString(),
                                StringTable.GetString0(),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Hand) == DialogResult.No)
            {
                return;
            }

            AppState.CultureName = selectedToolStripMenuItem.Tag.ToString();
            RegistryKey regkey = RegistryHelper.OpenAppKey();
            if (regkey != null)
            {
                regkey.SetValue(StringTable.GetString294(), AppState.CultureName);
                regkey.Close();
            }

            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppState.CultureName);

            String locStr = AppState.CultureName;
            if (locStr == StringTable.GetString230()) { languageMenu.Image = Images.LanguageOption1(); }
            else if (locStr == StringTable.GetString231()) { languageMenu.Image = Images.LanguageOption5(); }
            else if (locStr == StringTable.GetString232()) { languageMenu.Image = Images.LanguageOption2(); }
            else if (locStr == StringTable.GetString233()) { languageMenu.Image = Images.LanguageOption3(); }
            else if (locStr == StringTable.GetString234()) { languageMenu.Image = Images.LanguageOption4(); }
            else if (locStr == StringTable.GetString235()) { languageMenu.Image = Images.LanguageOption6(); }

            WindowTitlePatcher.PatchMsgBox(new string[] { lstAlertBox.Items[11].ToString(), lstAlertBox.Items[12].ToString() });
            if (MessageBox.Show(lstAlertBox.Items[2].ToString(),
                                lstAlertBox.Items[3].ToString(),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                activatedNewInstance = true;
                Application.Restart();
            }
        }

        /// <summary>
        /// Each of the six language items passes itself; its Tag, set in InitializeComponent, is
        /// the culture name changeLanguage stores.
        /// </summary>
        private void languageOption1_Click(object sender, EventArgs e)
        {
            changeLanguage((ToolStripMenuItem)sender);
        }

        private void languageOption2_Click(object sender, EventArgs e)
        {
            changeLanguage((ToolStripMenuItem)sender);
        }

        private void languageOption3_Click(object sender, EventArgs e)
        {
            changeLanguage((ToolStripMenuItem)sender);
        }

        private void languageOption4_Click(object sender, EventArgs e)
        {
            changeLanguage((ToolStripMenuItem)sender);
        }

        private void languageOption5_Click(object sender, EventArgs e)
        {
            changeLanguage((ToolStripMenuItem)sender);
        }

        private void languageOption6_Click(object sender, EventArgs e)
        {
            changeLanguage((ToolStripMenuItem)sender);
        }

        #endregion

        /// <summary>
        /// Disposes the container holding the context menu and both timers, then the form's own
        /// resources.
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
        /// Creates and lays out every control; each control name and resource key comes from
        /// StringTable, and the localized texts come from the form's resources. It fills
        /// lstAlertBox with 65 messages and extraAlertBox with 23 and wires the browser, menu,
        /// toolbar and timer events, with Capture, New and Mine sharing handlers between menu and
        /// toolbar. The captured-data panel starts collapsed and languageOption6 checked;
        /// tmrProgressBar gets 1000 ms and tmrScroll 5000 ms. Back and Forward are wired to
        /// shortCutBackwardToolStripButton_Click and shortCutUrlToolStripButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainFrm));
            this.splitContainer = new SplitContainer();
            this.tblBrowserLayout = new TableLayoutPanel();
            this.pnlBrowser = new Panel();
            this.browser = new WebBrowser();
            this.lstAlertBox = new ListBox();
            this.extraAlertBox = new ListBox();
            this.tblCaptureLayout = new TableLayoutPanel();
            this.pnlCapturedData = new Panel();
            this.lsv_capturedData = new ListView();
            this.rtbLog = new RichTextBox();
            this.pnlAlert = new Panel();
            this.lblAlertCaption = new Label();
            this.lblLoadingBar = new Label();
            this.lblAlertLabel = new Label();
            this.tblMainLayout = new TableLayoutPanel();
            this.menuStrip = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.fileSeparator1 = new ToolStripSeparator();
            this.addBookmarkToolStripMenuItem = new ToolStripMenuItem();
            this.fileSeparator2 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.tasksToolStripMenuItem = new ToolStripMenuItem();
            this.clearHistoryToolStripMenuItem = new ToolStripMenuItem();
            this.toolsSeparator1 = new ToolStripSeparator();
            this.externalLinksToolStripMenuItem = new ToolStripMenuItem();
            this.captureToolStripMenuItem = new ToolStripMenuItem();
            this.newScraperToolStripMenuItem = new ToolStripMenuItem();
            this.toolsSeparator2 = new ToolStripSeparator();
            this.mineToolStripMenuItem = new ToolStripMenuItem();
            this.toolsSeparator3 = new ToolStripSeparator();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.toolsSeparator4 = new ToolStripSeparator();
            this.autoScrollToolStripMenuItem = new ToolStripMenuItem();
            this.exportToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.helpContentsToolStripMenuItem = new ToolStripMenuItem();
            this.registerToolStripMenuItem = new ToolStripMenuItem();
            this.newSessionItem = new ToolStripMenuItem();
            this.checkUpdatesToolStripMenuItem = new ToolStripMenuItem();
            this.purchaseToolStripMenuItem = new ToolStripMenuItem();
            this.helpSeparator1 = new ToolStripSeparator();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.languageMenu = new ToolStripMenuItem();
            this.languageOption1 = new ToolStripMenuItem();
            this.languageOption2 = new ToolStripMenuItem();
            this.languageOption3 = new ToolStripMenuItem();
            this.languageOption4 = new ToolStripMenuItem();
            this.languageOption5 = new ToolStripMenuItem();
            this.languageOption6 = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.lblStatusText = new ToolStripStatusLabel();
            this.pnlToolbars = new Panel();
            this.tblToolbarLayout = new TableLayoutPanel();
            this.actionToolStrip = new ToolStrip();
            this.actionSeparator1 = new ToolStripSeparator();
            this.captureToolStripButton = new ToolStripButton();
            this.newScraperToolStripButton = new ToolStripButton();
            this.actionSeparator2 = new ToolStripSeparator();
            this.openConfigToolStripButton = new ToolStripButton();
            this.saveConfigToolStripButton = new ToolStripButton();
            this.actionSeparator3 = new ToolStripSeparator();
            this.mineToolStripButton = new ToolStripButton();
            this.captureLabel = new Label();
            this.navigationToolStrip = new ToolStrip();
            this.backToolStripButton = new ToolStripButton();
            this.forwardToolStripButton = new ToolStripButton();
            this.navigationSeparator1 = new ToolStripSeparator();
            this.bookmarksDropDownButton = new ToolStripDropDownButton();
            this.cboMainUrl = new ToolStripComboBox();
            this.navigationSeparator2 = new ToolStripSeparator();
            this.goToolStripButton = new ToolStripButton();
            this.stopToolStripButton = new ToolStripButton();
            this.addBookmarkToolStripButton = new ToolStripButton();
            this.navigationSeparator3 = new ToolStripSeparator();
            this.externalLinksToolStripButton = new ToolStripButton();
            this.urlHistoryAddContextMenuStrip = new ContextMenuStrip(this.components);
            this.openUrlToolStripMenuItem = new ToolStripMenuItem();
            this.contextSeparator1 = new ToolStripSeparator();
            this.removeToolStripMenuItem = new ToolStripMenuItem();
            this.renameToolStripMenuItem = new ToolStripMenuItem();
            this.saveFileDialog = new SaveFileDialog();
            this.openFileDialog = new OpenFileDialog();
            this.tmrProgressBar = new System.Windows.Forms.Timer(this.components);
            this.pnlScrolling = new Panel();
            this.btnStopScrolling = new Button();
            this.lblScrolling = new Label();
            this.lblScrollingImage = new Label();
            this.tmrScroll = new System.Windows.Forms.Timer(this.components);
            this.pnlWait = new Panel();
            this.btnWait = new Button();
            this.lblWait = new Label();
            this.lblWaitImage = new Label();
            this.exportWorker = new BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tblBrowserLayout.SuspendLayout();
            this.pnlBrowser.SuspendLayout();
            this.tblCaptureLayout.SuspendLayout();
            this.pnlCapturedData.SuspendLayout();
            this.pnlAlert.SuspendLayout();
            this.tblMainLayout.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.pnlToolbars.SuspendLayout();
            this.tblToolbarLayout.SuspendLayout();
            this.actionToolStrip.SuspendLayout();
            this.navigationToolStrip.SuspendLayout();
            this.urlHistoryAddContextMenuStrip.SuspendLayout();
            this.pnlScrolling.SuspendLayout();
            this.pnlWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer, StringTable.GetString295());
            this.splitContainer.Name = StringTable.GetString295();
            this.splitContainer.Panel1.Controls.Add(this.tblBrowserLayout);
            this.splitContainer.Panel2.Controls.Add(this.tblCaptureLayout);
            this.splitContainer.Panel2Collapsed = true;
            // 
            // tblBrowserLayout
            // 
            resources.ApplyResources(this.tblBrowserLayout, StringTable.GetString48());
            this.tblBrowserLayout.Controls.Add(this.pnlBrowser, 0, 0);
            this.tblBrowserLayout.Name = StringTable.GetString48();
            // 
            // pnlBrowser
            // 
            this.pnlBrowser.Controls.Add(this.browser);
            this.pnlBrowser.Controls.Add(this.lstAlertBox);
            this.pnlBrowser.Controls.Add(this.extraAlertBox);
            resources.ApplyResources(this.pnlBrowser, StringTable.GetString223());
            this.pnlBrowser.Name = StringTable.GetString223();
            // 
            // browser
            // 
            resources.ApplyResources(this.browser, StringTable.GetString228());
            this.browser.Name = StringTable.GetString228();
            this.browser.ScriptErrorsSuppressed = true;
            this.browser.Url = new Uri(StringTable.GetString0(), UriKind.Relative);
            this.browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted);
            this.browser.Navigating += new WebBrowserNavigatingEventHandler(this.browser_Navigating);
            this.browser.NewWindow += new CancelEventHandler(this.browser_NewWindow);
            // 
            // lstAlertBox
            // 
            resources.ApplyResources(this.lstAlertBox, StringTable.GetString296());
            this.lstAlertBox.FormattingEnabled = true;
            this.lstAlertBox.Items.AddRange(new object[] {
                resources.GetString(StringTable.GetString297()),
                resources.GetString(StringTable.GetString298()),
                resources.GetString(StringTable.GetString299()),
                resources.GetString(StringTable.GetString300()),
                resources.GetString(StringTable.GetString301()),
                resources.GetString(StringTable.GetString302()),
                resources.GetString(StringTable.GetString303()),
                resources.GetString(StringTable.GetString304()),
                resources.GetString(StringTable.GetString305()),
                resources.GetString(StringTable.GetString306()),
                resources.GetString(StringTable.GetString307()),
                resources.GetString(StringTable.GetString308()),
                resources.GetString(StringTable.GetString309()),
                resources.GetString(StringTable.GetString310()),
                resources.GetString(StringTable.GetString311()),
                resources.GetString(StringTable.GetString312()),
                resources.GetString(StringTable.GetString313()),
                resources.GetString(StringTable.GetString314()),
                resources.GetString(StringTable.GetString315()),
                resources.GetString(StringTable.GetString316()),
                resources.GetString(StringTable.GetString317()),
                resources.GetString(StringTable.GetString318()),
                resources.GetString(StringTable.GetString319()),
                resources.GetString(StringTable.GetString320()),
                resources.GetString(StringTable.GetString321()),
                resources.GetString(StringTable.GetString322()),
                resources.GetString(StringTable.GetString323()),
                resources.GetString(StringTable.GetString324()),
                resources.GetString(StringTable.GetString325()),
                resources.GetString(StringTable.GetString326()),
                resources.GetString(StringTable.GetString327()),
                resources.GetString(StringTable.GetString328()),
                resources.GetString(StringTable.GetString329()),
                resources.GetString(StringTable.GetString330()),
                resources.GetString(StringTable.GetString331()),
                resources.GetString(StringTable.GetString332()),
                resources.GetString(StringTable.GetString333()),
                resources.GetString(StringTable.GetString334()),
                resources.GetString(StringTable.GetString335()),
                resources.GetString(StringTable.GetString336()),
                resources.GetString(StringTable.GetString337()),
                resources.GetString(StringTable.GetString338()),
                resources.GetString(StringTable.GetString339()),
                resources.GetString(StringTable.GetString340()),
                resources.GetString(StringTable.GetString341()),
                resources.GetString(StringTable.GetString342()),
                resources.GetString(StringTable.GetString343()),
                resources.GetString(StringTable.GetString344()),
                resources.GetString(StringTable.GetString345()),
                resources.GetString(StringTable.GetString346()),
                resources.GetString(StringTable.GetString347()),
                resources.GetString(StringTable.GetString348()),
                resources.GetString(StringTable.GetString349()),
                resources.GetString(StringTable.GetString350()),
                resources.GetString(StringTable.GetString351()),
                resources.GetString(StringTable.GetString352()),
                resources.GetString(StringTable.GetString353()),
                resources.GetString(StringTable.GetString354()),
                resources.GetString(StringTable.GetString355()),
                resources.GetString(StringTable.GetString356()),
                resources.GetString(StringTable.GetString357()),
                resources.GetString(StringTable.GetString358()),
                resources.GetString(StringTable.GetString359()),
                resources.GetString(StringTable.GetString360()),
                resources.GetString(StringTable.GetString361())});
            this.lstAlertBox.Name = StringTable.GetString296();
            // 
            // extraAlertBox
            // 
            resources.ApplyResources(this.extraAlertBox, StringTable.GetString362());
            this.extraAlertBox.FormattingEnabled = true;
            this.extraAlertBox.Items.AddRange(new object[] {
                resources.GetString(StringTable.GetString363()),
                resources.GetString(StringTable.GetString364()),
                resources.GetString(StringTable.GetString365()),
                resources.GetString(StringTable.GetString366()),
                resources.GetString(StringTable.GetString367()),
                resources.GetString(StringTable.GetString368()),
                resources.GetString(StringTable.GetString369()),
                resources.GetString(StringTable.GetString370()),
                resources.GetString(StringTable.GetString371()),
                resources.GetString(StringTable.GetString372()),
                resources.GetString(StringTable.GetString373()),
                resources.GetString(StringTable.GetString374()),
                resources.GetString(StringTable.GetString375()),
                resources.GetString(StringTable.GetString376()),
                resources.GetString(StringTable.GetString377()),
                resources.GetString(StringTable.GetString378()),
                resources.GetString(StringTable.GetString379()),
                resources.GetString(StringTable.GetString380()),
                resources.GetString(StringTable.GetString381()),
                resources.GetString(StringTable.GetString382()),
                resources.GetString(StringTable.GetString383()),
                resources.GetString(StringTable.GetString384()),
                resources.GetString(StringTable.GetString385())});
            this.extraAlertBox.Name = StringTable.GetString362();
            // 
            // tblCaptureLayout
            // 
            resources.ApplyResources(this.tblCaptureLayout, StringTable.GetString179());
            this.tblCaptureLayout.Controls.Add(this.pnlCapturedData, 0, 1);
            this.tblCaptureLayout.Controls.Add(this.pnlAlert, 0, 0);
            this.tblCaptureLayout.Name = StringTable.GetString179();
            // 
            // pnlCapturedData
            // 
            this.pnlCapturedData.BackColor = Color.WhiteSmoke;
            this.pnlCapturedData.Controls.Add(this.lsv_capturedData);
            this.pnlCapturedData.Controls.Add(this.rtbLog);
            resources.ApplyResources(this.pnlCapturedData, StringTable.GetString38());
            this.pnlCapturedData.Name = StringTable.GetString38();
            // 
            // lsv_capturedData
            // 
            this.lsv_capturedData.BackColor = SystemColors.Window;
            this.lsv_capturedData.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.lsv_capturedData, StringTable.GetString386());
            this.lsv_capturedData.FullRowSelect = true;
            this.lsv_capturedData.GridLines = true;
            this.lsv_capturedData.HideSelection = false;
            this.lsv_capturedData.Name = StringTable.GetString386();
            this.lsv_capturedData.UseCompatibleStateImageBehavior = false;
            this.lsv_capturedData.View = View.Details;
            // 
            // rtbLog
            // 
            resources.ApplyResources(this.rtbLog, StringTable.GetString387());
            this.rtbLog.Name = StringTable.GetString387();
            // 
            // pnlAlert
            // 
            this.pnlAlert.BackColor = Color.Transparent;
            this.pnlAlert.Controls.Add(this.lblAlertCaption);
            this.pnlAlert.Controls.Add(this.lblLoadingBar);
            this.pnlAlert.Controls.Add(this.lblAlertLabel);
            resources.ApplyResources(this.pnlAlert, StringTable.GetString173());
            this.pnlAlert.Name = StringTable.GetString173();
            // 
            // lblAlertCaption
            // 
            resources.ApplyResources(this.lblAlertCaption, StringTable.GetString388());
            this.lblAlertCaption.BackColor = Color.Transparent;
            this.lblAlertCaption.ForeColor = SystemColors.ControlDarkDark;
            this.lblAlertCaption.Name = StringTable.GetString388();
            // 
            // lblLoadingBar
            // 
            resources.ApplyResources(this.lblLoadingBar, StringTable.GetString389());
            this.lblLoadingBar.Name = StringTable.GetString389();
            // 
            // lblAlertLabel
            // 
            this.lblAlertLabel.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblAlertLabel, StringTable.GetString390());
            this.lblAlertLabel.ForeColor = SystemColors.ControlDarkDark;
            this.lblAlertLabel.Name = StringTable.GetString390();
            // 
            // tblMainLayout
            // 
            resources.ApplyResources(this.tblMainLayout, StringTable.GetString68());
            this.tblMainLayout.Controls.Add(this.menuStrip, 0, 0);
            this.tblMainLayout.Controls.Add(this.splitContainer, 0, 2);
            this.tblMainLayout.Controls.Add(this.statusStrip, 0, 3);
            this.tblMainLayout.Controls.Add(this.pnlToolbars, 0, 1);
            this.tblMainLayout.Name = StringTable.GetString68();
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = Color.Transparent;
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.toolsToolStripMenuItem,
                this.helpToolStripMenuItem,
                this.languageMenu});
            resources.ApplyResources(this.menuStrip, StringTable.GetString391());
            this.menuStrip.Name = StringTable.GetString391();
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.openToolStripMenuItem,
                this.saveToolStripMenuItem,
                this.fileSeparator1,
                this.addBookmarkToolStripMenuItem,
                this.fileSeparator2,
                this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = StringTable.GetString392();
            resources.ApplyResources(this.fileToolStripMenuItem, StringTable.GetString392());
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, StringTable.GetString393());
            this.openToolStripMenuItem.Name = StringTable.GetString393();
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, StringTable.GetString394());
            this.saveToolStripMenuItem.Name = StringTable.GetString394();
            this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // fileSeparator1
            // 
            this.fileSeparator1.Name = StringTable.GetString395();
            resources.ApplyResources(this.fileSeparator1, StringTable.GetString395());
            // 
            // addBookmarkToolStripMenuItem
            // 
            resources.ApplyResources(this.addBookmarkToolStripMenuItem, StringTable.GetString396());
            this.addBookmarkToolStripMenuItem.Name = StringTable.GetString396();
            this.addBookmarkToolStripMenuItem.Click += new EventHandler(this.addBookmarkToolStripMenuItem_Click);
            // 
            // fileSeparator2
            // 
            this.fileSeparator2.Name = StringTable.GetString397();
            resources.ApplyResources(this.fileSeparator2, StringTable.GetString397());
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, StringTable.GetString398());
            this.exitToolStripMenuItem.Name = StringTable.GetString398();
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tasksToolStripMenuItem,
                this.clearHistoryToolStripMenuItem,
                this.toolsSeparator1,
                this.externalLinksToolStripMenuItem,
                this.captureToolStripMenuItem,
                this.newScraperToolStripMenuItem,
                this.toolsSeparator2,
                this.mineToolStripMenuItem,
                this.toolsSeparator3,
                this.optionsToolStripMenuItem,
                this.toolsSeparator4,
                this.autoScrollToolStripMenuItem,
                this.exportToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = StringTable.GetString399();
            resources.ApplyResources(this.toolsToolStripMenuItem, StringTable.GetString399());
            // 
            // tasksToolStripMenuItem
            // 
            resources.ApplyResources(this.tasksToolStripMenuItem, StringTable.GetString400());
            this.tasksToolStripMenuItem.Name = StringTable.GetString400();
            this.tasksToolStripMenuItem.Click += new EventHandler(this.tasksToolStripMenuItem_Click);
            // 
            // clearHistoryToolStripMenuItem
            // 
            resources.ApplyResources(this.clearHistoryToolStripMenuItem, StringTable.GetString401());
            this.clearHistoryToolStripMenuItem.Name = StringTable.GetString401();
            this.clearHistoryToolStripMenuItem.Click += new EventHandler(this.clearHistoryToolStripMenuItem_Click);
            // 
            // toolsSeparator1
            // 
            this.toolsSeparator1.Name = StringTable.GetString402();
            resources.ApplyResources(this.toolsSeparator1, StringTable.GetString402());
            // 
            // externalLinksToolStripMenuItem
            // 
            resources.ApplyResources(this.externalLinksToolStripMenuItem, StringTable.GetString403());
            this.externalLinksToolStripMenuItem.Name = StringTable.GetString403();
            this.externalLinksToolStripMenuItem.Click += new EventHandler(this.externalLinksToolStripMenuItem_Click);
            // 
            // captureToolStripMenuItem
            // 
            resources.ApplyResources(this.captureToolStripMenuItem, StringTable.GetString404());
            this.captureToolStripMenuItem.Name = StringTable.GetString404();
            this.captureToolStripMenuItem.Click += new EventHandler(this.captureToolStripButton_Click);
            // 
            // newScraperToolStripMenuItem
            // 
            resources.ApplyResources(this.newScraperToolStripMenuItem, StringTable.GetString405());
            this.newScraperToolStripMenuItem.Name = StringTable.GetString405();
            this.newScraperToolStripMenuItem.Click += new EventHandler(this.newScraperToolStripButton_Click);
            // 
            // toolsSeparator2
            // 
            this.toolsSeparator2.Name = StringTable.GetString406();
            resources.ApplyResources(this.toolsSeparator2, StringTable.GetString406());
            // 
            // mineToolStripMenuItem
            // 
            resources.ApplyResources(this.mineToolStripMenuItem, StringTable.GetString407());
            this.mineToolStripMenuItem.Name = StringTable.GetString407();
            this.mineToolStripMenuItem.Click += new EventHandler(this.mineToolStripButton_Click);
            // 
            // toolsSeparator3
            // 
            this.toolsSeparator3.Name = StringTable.GetString218();
            resources.ApplyResources(this.toolsSeparator3, StringTable.GetString218());
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(this.optionsToolStripMenuItem, StringTable.GetString408());
            this.optionsToolStripMenuItem.Name = StringTable.GetString408();
            this.optionsToolStripMenuItem.Click += new EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolsSeparator4
            // 
            this.toolsSeparator4.Name = StringTable.GetString409();
            resources.ApplyResources(this.toolsSeparator4, StringTable.GetString409());
            // 
            // autoScrollToolStripMenuItem
            // 
            this.autoScrollToolStripMenuItem.Image = Images.AutoScroll();
            resources.ApplyResources(this.autoScrollToolStripMenuItem, StringTable.GetString410());
            this.autoScrollToolStripMenuItem.Name = StringTable.GetString410();
            this.autoScrollToolStripMenuItem.Click += new EventHandler(this.autoScrollToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            resources.ApplyResources(this.exportToolStripMenuItem, StringTable.GetString411());
            this.exportToolStripMenuItem.Name = StringTable.GetString411();
            this.exportToolStripMenuItem.Click += new EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.helpContentsToolStripMenuItem,
                this.registerToolStripMenuItem,
                this.newSessionItem,
                this.checkUpdatesToolStripMenuItem,
                this.purchaseToolStripMenuItem,
                this.helpSeparator1,
                this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = StringTable.GetString412();
            resources.ApplyResources(this.helpToolStripMenuItem, StringTable.GetString412());
            // 
            // helpContentsToolStripMenuItem
            // 
            this.helpContentsToolStripMenuItem.Name = StringTable.GetString413();
            resources.ApplyResources(this.helpContentsToolStripMenuItem, StringTable.GetString413());
            this.helpContentsToolStripMenuItem.Click += new EventHandler(this.helpContentsToolStripMenuItem_Click);
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = StringTable.GetString414();
            resources.ApplyResources(this.registerToolStripMenuItem, StringTable.GetString414());
            this.registerToolStripMenuItem.Click += new EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // newSessionItem
            // 
            this.newSessionItem.Name = StringTable.GetString415();
            resources.ApplyResources(this.newSessionItem, StringTable.GetString415());
            this.newSessionItem.Click += new EventHandler(this.newSessionItem_Click);
            // 
            // checkUpdatesToolStripMenuItem
            // 
            this.checkUpdatesToolStripMenuItem.Name = StringTable.GetString416();
            resources.ApplyResources(this.checkUpdatesToolStripMenuItem, StringTable.GetString416());
            this.checkUpdatesToolStripMenuItem.Click += new EventHandler(this.checkUpdatesToolStripMenuItem_Click);
            // 
            // purchaseToolStripMenuItem
            // 
            this.purchaseToolStripMenuItem.Name = StringTable.GetString417();
            resources.ApplyResources(this.purchaseToolStripMenuItem, StringTable.GetString417());
            this.purchaseToolStripMenuItem.Click += new EventHandler(this.purchaseToolStripMenuItem_Click);
            // 
            // helpSeparator1
            // 
            this.helpSeparator1.Name = StringTable.GetString418();
            resources.ApplyResources(this.helpSeparator1, StringTable.GetString418());
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = StringTable.GetString419();
            resources.ApplyResources(this.aboutToolStripMenuItem, StringTable.GetString419());
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // languageMenu
            // 
            this.languageMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.languageOption1,
                this.languageOption2,
                this.languageOption3,
                this.languageOption4,
                this.languageOption5,
                this.languageOption6});
            resources.ApplyResources(this.languageMenu, StringTable.GetString420());
            this.languageMenu.Image = Images.LanguageOption1();
            this.languageMenu.Name = StringTable.GetString420();
            // 
            // languageOption1
            // 
            this.languageOption1.CheckOnClick = true;
            resources.ApplyResources(this.languageOption1, StringTable.GetString421());
            this.languageOption1.Image = Images.LanguageOption1();
            this.languageOption1.Name = StringTable.GetString421();
            this.languageOption1.Tag = StringTable.GetString230();
            this.languageOption1.Click += new EventHandler(this.languageOption1_Click);
            // 
            // languageOption2
            // 
            this.languageOption2.CheckOnClick = true;
            resources.ApplyResources(this.languageOption2, StringTable.GetString422());
            this.languageOption2.Image = Images.LanguageOption2();
            this.languageOption2.Name = StringTable.GetString422();
            this.languageOption2.Tag = StringTable.GetString232();
            this.languageOption2.Click += new EventHandler(this.languageOption2_Click);
            // 
            // languageOption3
            // 
            this.languageOption3.CheckOnClick = true;
            resources.ApplyResources(this.languageOption3, StringTable.GetString423());
            this.languageOption3.Image = Images.LanguageOption3();
            this.languageOption3.Name = StringTable.GetString423();
            this.languageOption3.Tag = StringTable.GetString233();
            this.languageOption3.Click += new EventHandler(this.languageOption3_Click);
            // 
            // languageOption4
            // 
            this.languageOption4.CheckOnClick = true;
            resources.ApplyResources(this.languageOption4, StringTable.GetString424());
            this.languageOption4.Image = Images.LanguageOption4();
            this.languageOption4.Name = StringTable.GetString424();
            this.languageOption4.Tag = StringTable.GetString234();
            this.languageOption4.Click += new EventHandler(this.languageOption4_Click);
            // 
            // languageOption5
            // 
            this.languageOption5.CheckOnClick = true;
            resources.ApplyResources(this.languageOption5, StringTable.GetString425());
            this.languageOption5.Image = Images.LanguageOption5();
            this.languageOption5.Name = StringTable.GetString425();
            this.languageOption5.Tag = StringTable.GetString231();
            this.languageOption5.Click += new EventHandler(this.languageOption5_Click);
            // 
            // languageOption6
            // 
            this.languageOption6.Checked = true;
            this.languageOption6.CheckOnClick = true;
            this.languageOption6.CheckState = CheckState.Checked;
            resources.ApplyResources(this.languageOption6, StringTable.GetString426());
            this.languageOption6.Image = Images.LanguageOption6();
            this.languageOption6.Name = StringTable.GetString426();
            this.languageOption6.Tag = StringTable.GetString235();
            this.languageOption6.Click += new EventHandler(this.languageOption6_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = Color.Transparent;
            resources.ApplyResources(this.statusStrip, StringTable.GetString112());
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.statusLabel,
                this.lblStatusText});
            this.statusStrip.Name = StringTable.GetString112();
            // 
            // statusLabel
            // 
            this.statusLabel.Name = StringTable.GetString114();
            resources.ApplyResources(this.statusLabel, StringTable.GetString114());
            // 
            // lblStatusText
            // 
            this.lblStatusText.Name = StringTable.GetString427();
            resources.ApplyResources(this.lblStatusText, StringTable.GetString427());
            // 
            // pnlToolbars
            // 
            this.pnlToolbars.Controls.Add(this.tblToolbarLayout);
            resources.ApplyResources(this.pnlToolbars, StringTable.GetString221());
            this.pnlToolbars.Name = StringTable.GetString221();
            // 
            // tblToolbarLayout
            // 
            resources.ApplyResources(this.tblToolbarLayout, StringTable.GetString428());
            this.tblToolbarLayout.Controls.Add(this.actionToolStrip, 0, 2);
            this.tblToolbarLayout.Controls.Add(this.captureLabel, 0, 0);
            this.tblToolbarLayout.Controls.Add(this.navigationToolStrip, 0, 1);
            this.tblToolbarLayout.Name = StringTable.GetString428();
            // 
            // actionToolStrip
            // 
            this.actionToolStrip.AllowItemReorder = true;
            this.actionToolStrip.BackColor = Color.Transparent;
            resources.ApplyResources(this.actionToolStrip, StringTable.GetString429());
            this.actionToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.actionToolStrip.Items.AddRange(new ToolStripItem[] {
                this.actionSeparator1,
                this.captureToolStripButton,
                this.newScraperToolStripButton,
                this.actionSeparator2,
                this.openConfigToolStripButton,
                this.saveConfigToolStripButton,
                this.actionSeparator3,
                this.mineToolStripButton});
            this.actionToolStrip.Name = StringTable.GetString429();
            this.actionToolStrip.RenderMode = ToolStripRenderMode.System;
            this.actionToolStrip.Stretch = true;
            // 
            // actionSeparator1
            // 
            this.actionSeparator1.Name = StringTable.GetString430();
            resources.ApplyResources(this.actionSeparator1, StringTable.GetString430());
            // 
            // captureToolStripButton
            // 
            resources.ApplyResources(this.captureToolStripButton, StringTable.GetString215());
            this.captureToolStripButton.Name = StringTable.GetString215();
            this.captureToolStripButton.Click += new EventHandler(this.captureToolStripButton_Click);
            // 
            // newScraperToolStripButton
            // 
            resources.ApplyResources(this.newScraperToolStripButton, StringTable.GetString431());
            this.newScraperToolStripButton.Name = StringTable.GetString431();
            this.newScraperToolStripButton.Click += new EventHandler(this.newScraperToolStripButton_Click);
            // 
            // actionSeparator2
            // 
            this.actionSeparator2.Name = StringTable.GetString432();
            resources.ApplyResources(this.actionSeparator2, StringTable.GetString432());
            // 
            // openConfigToolStripButton
            // 
            resources.ApplyResources(this.openConfigToolStripButton, StringTable.GetString433());
            this.openConfigToolStripButton.Name = StringTable.GetString433();
            this.openConfigToolStripButton.Click += new EventHandler(this.openConfigToolStripButton_Click);
            // 
            // saveConfigToolStripButton
            // 
            resources.ApplyResources(this.saveConfigToolStripButton, StringTable.GetString434());
            this.saveConfigToolStripButton.Name = StringTable.GetString434();
            this.saveConfigToolStripButton.Click += new EventHandler(this.saveConfigToolStripButton_Click);
            // 
            // actionSeparator3
            // 
            this.actionSeparator3.Name = StringTable.GetString53();
            resources.ApplyResources(this.actionSeparator3, StringTable.GetString53());
            // 
            // mineToolStripButton
            // 
            resources.ApplyResources(this.mineToolStripButton, StringTable.GetString435());
            this.mineToolStripButton.ForeColor = Color.Maroon;
            this.mineToolStripButton.Name = StringTable.GetString435();
            this.mineToolStripButton.Click += new EventHandler(this.mineToolStripButton_Click);
            // 
            // captureLabel
            // 
            this.captureLabel.BackColor = Color.Transparent;
            resources.ApplyResources(this.captureLabel, StringTable.GetString436());
            this.captureLabel.ForeColor = Color.IndianRed;
            this.captureLabel.Name = StringTable.GetString436();
            // 
            // navigationToolStrip
            // 
            this.navigationToolStrip.AllowItemReorder = true;
            this.navigationToolStrip.BackColor = Color.Transparent;
            resources.ApplyResources(this.navigationToolStrip, StringTable.GetString49());
            this.navigationToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.navigationToolStrip.Items.AddRange(new ToolStripItem[] {
                this.backToolStripButton,
                this.forwardToolStripButton,
                this.navigationSeparator1,
                this.bookmarksDropDownButton,
                this.cboMainUrl,
                this.navigationSeparator2,
                this.goToolStripButton,
                this.stopToolStripButton,
                this.addBookmarkToolStripButton,
                this.navigationSeparator3,
                this.externalLinksToolStripButton});
            this.navigationToolStrip.Name = StringTable.GetString49();
            this.navigationToolStrip.Stretch = true;
            // 
            // backToolStripButton
            // 
            resources.ApplyResources(this.backToolStripButton, StringTable.GetString437());
            this.backToolStripButton.Name = StringTable.GetString437();
            this.backToolStripButton.Click += new EventHandler(this.shortCutBackwardToolStripButton_Click);
            // 
            // forwardToolStripButton
            // 
            resources.ApplyResources(this.forwardToolStripButton, StringTable.GetString438());
            this.forwardToolStripButton.Name = StringTable.GetString438();
            this.forwardToolStripButton.Click += new EventHandler(this.shortCutUrlToolStripButton_Click);
            // 
            // navigationSeparator1
            // 
            this.navigationSeparator1.Name = StringTable.GetString55();
            resources.ApplyResources(this.navigationSeparator1, StringTable.GetString55());
            // 
            // bookmarksDropDownButton
            // 
            this.bookmarksDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bookmarksDropDownButton, StringTable.GetString439());
            this.bookmarksDropDownButton.Name = StringTable.GetString439();
            // 
            // cboMainUrl
            // 
            this.cboMainUrl.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cboMainUrl.AutoCompleteSource = AutoCompleteSource.AllUrl;
            resources.ApplyResources(this.cboMainUrl, StringTable.GetString440());
            this.cboMainUrl.AutoToolTip = true;
            this.cboMainUrl.BackColor = Color.White;
            this.cboMainUrl.Name = StringTable.GetString440();
            this.cboMainUrl.KeyDown += new KeyEventHandler(this.cboMainUrl_KeyDown);
            // 
            // navigationSeparator2
            // 
            this.navigationSeparator2.Name = StringTable.GetString441();
            resources.ApplyResources(this.navigationSeparator2, StringTable.GetString441());
            // 
            // goToolStripButton
            // 
            this.goToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.goToolStripButton, StringTable.GetString442());
            this.goToolStripButton.Name = StringTable.GetString442();
            this.goToolStripButton.Click += new EventHandler(this.shortCutToolStripButton_Click);
            // 
            // stopToolStripButton
            // 
            this.stopToolStripButton.AutoToolTip = false;
            this.stopToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.stopToolStripButton, StringTable.GetString443());
            this.stopToolStripButton.Name = StringTable.GetString443();
            this.stopToolStripButton.Click += new EventHandler(this.stopToolStripButton_Click);
            // 
            // addBookmarkToolStripButton
            // 
            this.addBookmarkToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.addBookmarkToolStripButton, StringTable.GetString444());
            this.addBookmarkToolStripButton.Name = StringTable.GetString444();
            this.addBookmarkToolStripButton.Click += new EventHandler(this.addBookmarkToolStripButton_Click);
            // 
            // navigationSeparator3
            // 
            this.navigationSeparator3.Name = StringTable.GetString445();
            resources.ApplyResources(this.navigationSeparator3, StringTable.GetString445());
            // 
            // externalLinksToolStripButton
            // 
            resources.ApplyResources(this.externalLinksToolStripButton, StringTable.GetString446());
            this.externalLinksToolStripButton.Name = StringTable.GetString446();
            this.externalLinksToolStripButton.Click += new EventHandler(this.externalLinksToolStripButton_Click);
            // 
            // urlHistoryAddContextMenuStrip
            // 
            this.urlHistoryAddContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.openUrlToolStripMenuItem,
                this.contextSeparator1,
                this.removeToolStripMenuItem,
                this.renameToolStripMenuItem});
            this.urlHistoryAddContextMenuStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.urlHistoryAddContextMenuStrip.Name = StringTable.GetString447();
            resources.ApplyResources(this.urlHistoryAddContextMenuStrip, StringTable.GetString448());
            // 
            // openUrlToolStripMenuItem
            // 
            this.openUrlToolStripMenuItem.Name = StringTable.GetString449();
            resources.ApplyResources(this.openUrlToolStripMenuItem, StringTable.GetString449());
            this.openUrlToolStripMenuItem.Click += new EventHandler(this.openUrlToolStripMenuItem_Click);
            // 
            // contextSeparator1
            // 
            this.contextSeparator1.Name = StringTable.GetString450();
            resources.ApplyResources(this.contextSeparator1, StringTable.GetString450());
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = StringTable.GetString451();
            resources.ApplyResources(this.removeToolStripMenuItem, StringTable.GetString451());
            this.removeToolStripMenuItem.Click += new EventHandler(this.RemoveToolStripMenuItem_Click_1);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = StringTable.GetString452();
            resources.ApplyResources(this.renameToolStripMenuItem, StringTable.GetString452());
            this.renameToolStripMenuItem.Click += new EventHandler(this.renameToolStripMenuItem_Click_1);
            // 
            // tmrProgressBar
            // 
            this.tmrProgressBar.Interval = 1000;
            this.tmrProgressBar.Tick += new EventHandler(this.tmrProgressBar_Tick);
            // 
            // pnlScrolling
            // 
            this.pnlScrolling.BorderStyle = BorderStyle.FixedSingle;
            this.pnlScrolling.Controls.Add(this.btnStopScrolling);
            this.pnlScrolling.Controls.Add(this.lblScrolling);
            this.pnlScrolling.Controls.Add(this.lblScrollingImage);
            resources.ApplyResources(this.pnlScrolling, StringTable.GetString453());
            this.pnlScrolling.Name = StringTable.GetString453();
            // 
            // btnStopScrolling
            // 
            resources.ApplyResources(this.btnStopScrolling, StringTable.GetString7());
            this.btnStopScrolling.Name = StringTable.GetString7();
            this.btnStopScrolling.UseVisualStyleBackColor = true;
            this.btnStopScrolling.Click += new EventHandler(this.btnStopScrolling_Click);
            // 
            // lblScrolling
            // 
            resources.ApplyResources(this.lblScrolling, StringTable.GetString454());
            this.lblScrolling.BackColor = Color.Transparent;
            this.lblScrolling.ForeColor = Color.Black;
            this.lblScrolling.Name = StringTable.GetString454();
            // 
            // lblScrollingImage
            // 
            this.lblScrollingImage.BackColor = Color.White;
            this.lblScrollingImage.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblScrollingImage, StringTable.GetString455());
            this.lblScrollingImage.Name = StringTable.GetString455();
            // 
            // tmrScroll
            // 
            this.tmrScroll.Interval = 5000;
            this.tmrScroll.Tick += new EventHandler(this.tmrScroll_Tick);
            // 
            // pnlWait
            // 
            this.pnlWait.BorderStyle = BorderStyle.FixedSingle;
            this.pnlWait.Controls.Add(this.btnWait);
            this.pnlWait.Controls.Add(this.lblWait);
            this.pnlWait.Controls.Add(this.lblWaitImage);
            resources.ApplyResources(this.pnlWait, StringTable.GetString220());
            this.pnlWait.Name = StringTable.GetString220();
            // 
            // btnWait
            // 
            resources.ApplyResources(this.btnWait, StringTable.GetString83());
            this.btnWait.Name = StringTable.GetString83();
            this.btnWait.UseVisualStyleBackColor = true;
            // 
            // lblWait
            // 
            resources.ApplyResources(this.lblWait, StringTable.GetString61());
            this.lblWait.BackColor = Color.Transparent;
            this.lblWait.ForeColor = Color.Black;
            this.lblWait.Name = StringTable.GetString61();
            // 
            // lblWaitImage
            // 
            this.lblWaitImage.BackColor = Color.White;
            this.lblWaitImage.BorderStyle = BorderStyle.FixedSingle;
            this.lblWaitImage.Image = Images.WaitImage();
            resources.ApplyResources(this.lblWaitImage, StringTable.GetString69());
            this.lblWaitImage.Name = StringTable.GetString69();
            // 
            // exportWorker
            // 
            this.exportWorker.DoWork += new DoWorkEventHandler(this.exportWorker_DoWork);
            // 
            // mainFrm
            // 
            resources.ApplyResources(this, StringTable.GetString18());
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.pnlWait);
            this.Controls.Add(this.pnlScrolling);
            this.Controls.Add(this.tblMainLayout);
            this.IsMdiContainer = true;
            this.Name = StringTable.GetString456();
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.mainFrm_FormClosing);
            this.Load += new EventHandler(this.mainFrm_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tblBrowserLayout.ResumeLayout(false);
            this.pnlBrowser.ResumeLayout(false);
            this.tblCaptureLayout.ResumeLayout(false);
            this.pnlCapturedData.ResumeLayout(false);
            this.pnlAlert.ResumeLayout(false);
            this.pnlAlert.PerformLayout();
            this.tblMainLayout.ResumeLayout(false);
            this.tblMainLayout.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.pnlToolbars.ResumeLayout(false);
            this.tblToolbarLayout.ResumeLayout(false);
            this.tblToolbarLayout.PerformLayout();
            this.actionToolStrip.ResumeLayout(false);
            this.actionToolStrip.PerformLayout();
            this.navigationToolStrip.ResumeLayout(false);
            this.navigationToolStrip.PerformLayout();
            this.urlHistoryAddContextMenuStrip.ResumeLayout(false);
            this.pnlScrolling.ResumeLayout(false);
            this.pnlScrolling.PerformLayout();
            this.pnlWait.ResumeLayout(false);
            this.pnlWait.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Runs a scraping job in an embedded WebBrowser, fills a DataGridView with what it finds and
 * writes the grid out as delimited text. btnMine_Click picks the mode from the static next flag:
 * MineListViewData copies mainFrm.lstListview into the grid and may then visit mainFrm.lstLink,
 * while MineDomainListData walks MainVariables.MainUrls and the follow links each page yields.
 * Both run on a worker thread that sends grid and browser work to the UI thread through
 * dataGridView.Invoke while the UI thread spins on Application.DoEvents. Each configuration is
 * copied into MainVariables before MineSingleDomain selects elements for ScrapeData and
 * PostScrapedValue, and every loop polls stopRequested and isScrapingPaused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Licensing;
using mshtml;
using Strings;

namespace DataScraper
{
    public partial class frmMine : Form
    {
        /// <summary>
        /// Owning window; its lstAlertBox items supply every status and message text by index.
        /// </summary>
        readonly mainFrm parentForm;
        /// <summary>
        /// Index of the grid row where the current page's values start. OnLoadActions sets it,
        /// MineSingleDomain subtracts it to count rows added for the page, and IndexNumber is reset
        /// to it before each configuration and before the follow links.
        /// </summary>
        int savedDataGridRowNumber;
        /// <summary>
        /// Snapshot of MainVariables.MainUrls. ScrapeData refreshes it when a new page link is
        /// added, and the URL loop rereads its Length on every pass, so pages found during a run
        /// are visited in the same run.
        /// </summary>
        string[] MineMainUrls;

        TableLayoutPanel tableLayoutPanelMain;
        StatusStrip statusStripMain;
        ToolStripStatusLabel toolStripStatusLabelCaption;
        ToolStripStatusLabel metroLabelDataGridViewData;
        /// <summary>
        /// Runs SaveExcel; every save sets OutputFileName first and then waits on IsBusy while
        /// pumping messages.
        /// </summary>
        BackgroundWorker saveBackgroundWorker;
        DataGridView dataGridView;
        DirectorySearcher directorySearcher;
        System.Windows.Forms.Timer timerWorkPeriod;
        System.Windows.Forms.Timer timerPausePeriod;
        ToolStripStatusLabel toolStripStatusLabelSeparator1;
        ToolStripStatusLabel toolStripStatusLabelPauseState;
        ToolStripStatusLabel toolStripStatusLabelSeparator2;
        ToolStripStatusLabel toolStripStatusLabelSaveState;
        /// <summary>
        /// Ticks once a second while NavigateToUrl waits for a page or scrolls it, counting
        /// countdownSeconds down and elapsedSeconds up.
        /// </summary>
        System.Windows.Forms.Timer timerPageWait;
        /// <summary>
        /// The browser whose DOM every configuration reads; navigation and DOM access are done on
        /// the UI thread through Invoke.
        /// </summary>
        WebBrowser metroGridMhtml;
        /// <summary>
        /// Runs SaveImage for one image at a time; ScrapeData waits for it before moving to the
        /// next element.
        /// </summary>
        BackgroundWorker backgroundWorker;
        Panel panelTop;
        TableLayoutPanel tableLayoutPanelTop;
        Panel panelToolStrip;
        ToolStrip toolStripMining;
        ToolStripButton metroButtonStartMining;
        ToolStripButton metroButtonPauseMining;
        ToolStripButton metroButtonStopMining;
        ToolStripSeparator toolStripSeparator1;
        ToolStripButton metroToolStripSaveAs;
        Panel panelOptions;
        Panel panelMaxRow;
        /// <summary>
        /// Caps how many main URLs are visited, but only while the all-scrape box is unchecked.
        /// </summary>
        NumericUpDown metroNumericUpDownMaxRow;
        Panel panelSpacer;
        Panel panelSpacerInner;
        Panel panelScrapeAll;
        CheckBox metroToggleColumnAllScrape;

        /// <summary>
        /// Reused by Read_saveSettings and btnMine_Click; each Load replaces the previous contents.
        /// </summary>
        XmlDocument settingDoc = new XmlDocument();
        bool pauseScheduleEnabled = false;
        /// <summary>
        /// Target path for SaveExcel. It must be set before saveBackgroundWorker starts, since the
        /// worker reads nothing else to decide where to write.
        /// </summary>
        string OutputFileName = null;
        /// <summary>
        /// Cleared by PreScheduledActions at each start and set by PostScheduledActions or by a
        /// failure inside MineSingleDomain; every loop in the run breaks when it sees it set.
        /// </summary>
        bool stopRequested = false;
        /// <summary>
        /// Set by PauseResume and cleared on resume or stop; while it is set, PausePlayCheck holds
        /// the calling loop.
        /// </summary>
        bool isScrapingPaused = false;
        /// <summary>
        /// Folder for downloaded images. PreScheduledActions resets it at each start, so the first
        /// image of a run asks for a folder again.
        /// </summary>
        string DestImageStoragePath = StringTable.GetString0();
        string ImageFileName = StringTable.GetString0();
        string RemoteSaveStoragePath = StringTable.GetString0();
        bool saveSettingEnabled = false;
        int workMinutes = 0;
        int autoSaveRowLimit = 0;
        int pauseMinutes = 0;
        /// <summary>
        /// Set by timerWorkPeriod_Tick when a work period runs out and cleared by
        /// timerPausePeriod_Tick; WaitDuringPausePeriod holds scraping while it is set.
        /// </summary>
        bool isPausePeriod = false;
        /// <summary>
        /// Longest wait, in seconds, for a page to finish loading; 60 unless the settings file
        /// gives a valid number.
        /// </summary>
        int OptionalDomainDelay = 60;
        /// <summary>
        /// Seconds spent scrolling each page after it loads; 5 unless the settings file gives a
        /// valid number, and 0 skips scrolling.
        /// </summary>
        int OptionalListDelay = 5;
        /// <summary>
        /// Counted down by timerPageWait_Tick; NavigateToUrl loads it with a delay and loops until
        /// it reaches zero.
        /// </summary>
        int countdownSeconds = 0;
        int elapsedSeconds = 0;
        /// <summary>
        /// Kept so MineScheduledPages can wait for the URL-mode worker thread to end.
        /// </summary>
        Thread mineUrlsThread = null;
        /// <summary>
        /// Main URL being mined; ResolveScrapedLink resolves relative links against it, also while
        /// follow links are being visited.
        /// </summary>
        string currentUrl = StringTable.GetString0();
        /// <summary>
        /// Cells written since the last autosave; compared with the threshold from
        /// autoSaveRowLimitText and reset after each autosave check that saves.
        /// </summary>
        int scrapedSinceSaveCount = 0;
        /// <summary>
        /// Grid row that list mode writes into; PostScrapedValue moves it down once a row has all
        /// of its columns filled.
        /// </summary>
        int currentRowIndex = 0;
        int filledColumnCount = 0;
        /// <summary>
        /// Used only for its InvokeRequired check before reading frmSettings.autoSave.
        /// </summary>
        frmSettings objFrmSettings = new frmSettings();
        /// <summary>
        /// Records whether the current WaitDuringPausePeriod call started a pause, so only that
        /// call restarts the work timer.
        /// </summary>
        bool pauseWasApplied = false;
        int workSecondsLeft = 0;
        int pauseSecondsLeft = 0;
        /// <summary>
        /// When set, closing skips the Yes/No prompt.
        /// </summary>
        bool CloseDataminerFlag = false;
        /// <summary>
        /// Makes SaveImage show its message once per run instead of once per image;
        /// MineDomainListData clears it at start.
        /// </summary>
        bool imageDownloadBlocked = false;
        /// <summary>
        /// Autosave threshold as text from the settings file; each check parses it and falls back
        /// to 50 when it is not a number.
        /// </summary>
        string autoSaveRowLimitText = StringTable.GetString184();
        IContainer components = null;

        /// <summary>
        /// In list mode, makes MineListViewData go on to MineLinks and lets MineLinks run the
        /// configurations; StopMining clears it.
        /// </summary>
        public static bool mine = false;
        /// <summary>
        /// Chooses the mode in btnMine_Click: false runs list mode, true runs URL mode;
        /// PostScrapedValue also branches on it.
        /// </summary>
        public static bool next = true;

        public frmMine(mainFrm mainForm)
        {
            parentForm = mainForm;
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the worker thread started for list mode. It copies column headers, then one grid
        /// row per list item, then every sub-item into its cell on the UI thread, downloading
        /// values that contain one of three markers. When done it autosaves, optionally visits the
        /// link list, and always ends with StopMining, which restores the buttons.
        /// </summary>
        private void MineListViewData()
        {
            // One client serves every download of the run and is disposed only after all rows are
            // copied.
            WebClient webClient = new WebClient();
            // Numbers the downloaded files 0, 1, 2 and so on in the order cells are visited.
            int fileCounter = 0;
            // Makes the folder dialog appear at most once per run, whatever the answer;
            // saveToFolder stays false unless a folder was picked and AppState.ym is true.
            bool folderChosen = false;
            bool saveToFolder = false;
            // ColumnCount grows by one each pass so the new column exists before it is named;
            // three list columns give counts 1, 2 and 3.
            for (int columnNumber = 0; columnNumber < mainFrm.lstListview.Columns.Count; columnNumber++)
            {
                dataGridView.Invoke(new MethodInvoker(delegate
                {
                    dataGridView.ColumnCount = columnNumber + 1;
                    dataGridView.Columns[columnNumber].Name = mainFrm.lstListview.Columns[columnNumber].Text;
                }));
            }
            // All rows are added before any cell is written, so every rowIndex below already has a
            // row.
            for (int itemNumber = 0; itemNumber < mainFrm.lstListview.Items.Count; itemNumber++)
            {
                dataGridView.Invoke(new MethodInvoker(AddGridRow));
            }
            // A stop breaks out of this row loop directly; a stop seen in the inner column loop
            // only ends that row, and the next row's check ends the rest.
            for (int rowIndex = 0; rowIndex < mainFrm.lstListview.Items.Count; rowIndex++)
            {
                PausePlayCheck();
                if (stopRequested)
                {
                    metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[49].ToString();
                    break;
                }
                for (int columnNumber = 0; columnNumber < mainFrm.lstListview.Items[rowIndex].SubItems.Count; columnNumber++)
                {
                    PausePlayCheck();
                    if (stopRequested)
                    {
                        metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[49].ToString();
                        break;
                    }
                    // The cell work is sent to the UI thread because it writes grid cells and may
                    // show the folder dialog.
                    dataGridView.Invoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            string cellText = mainFrm.lstListview.Items[rowIndex].SubItems[columnNumber].Text;
                            if (cellText.Contains(StringTable.GetString625()) || cellText.Contains(StringTable.GetString626()) || cellText.Contains(StringTable.GetString627()))
                            {
                                if (!folderChosen)
                                {
                                    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                                    folderDialog.SelectedPath = folderDialog.Description = parentForm.lstAlertBox.Items[50].ToString();
                                    if (folderDialog.ShowDialog() == DialogResult.OK)
                                    {
                                        // When AppState.ym is false the message is shown and
                                        // folderChosen is set without enabling saving, so no file
                                        // is downloaded for the rest of the run.
                                        if (!AppState.ym)
                                        {
                                            WindowTitlePatcher.PatchMsgBox(new string[] { parentForm.lstAlertBox.Items[10].ToString() });
                                            MessageBox.Show(parentForm.lstAlertBox.Items[17].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            folderChosen = true;
                                        }
                                        else
                                        {
                                            DestImageStoragePath = folderDialog.SelectedPath;
                                            saveToFolder = true;
                                            folderChosen = true;
                                        }
                                    }
                                    else
                                    {
                                        // Cancelling also counts as a choice, so there is no
                                        // further prompt and no download.
                                        folderChosen = true;
                                    }
                                }
                                if (saveToFolder)
                                {
                                    // A value that is not an absolute URI is rebuilt against
                                    // AppState.CurrentUrl by ValidateURL.
                                    string imageUrl = ValidateURL(cellText);
                                    // The target is the folder, the GetString628 text, the counter
                                    // and the GetString625 marker; counter 0 gives the first file,
                                    // 1 the next.
                                    webClient.DownloadFile(new Uri(imageUrl), string.Concat(DestImageStoragePath, StringTable.GetString628(), fileCounter.ToString(), StringTable.GetString625()));
                                    fileCounter++;
                                }
                            }
                        }
                        catch
                        {
                        }
                        // The cell is filled even when the download failed, since the catch above
                        // swallows any download error.
                        dataGridView.Rows[rowIndex].Cells[columnNumber].Value = mainFrm.lstListview.Items[rowIndex].SubItems[columnNumber].Text;
                        dataGridView.CurrentCell = dataGridView[columnNumber, rowIndex];
                        // Row headers are one-based: rowIndex 0 shows "1".
                        dataGridView.Rows[rowIndex].HeaderCell.Value = (rowIndex + 1).ToString();
                        scrapedSinceSaveCount++;
                        Application.DoEvents();
                    }));
                }
            }
            webClient.Dispose();
            SaveDataGridUpdate();
            if (mine)
            {
                // Resets the list-mode write position so values found on the links are written
                // from the first grid row.
                currentRowIndex = 0;
                MineLinks();
            }
            StopMining();
        }

        /// <summary>
        /// Returns the value unchanged when it is an absolute URI; otherwise builds one from
        /// AppState.CurrentUrl. If AppState.CurrentUrl is itself not absolute, the Uri constructor
        /// in the catch throws to the caller.
        /// </summary>
        private string ValidateURL(String url)
        {
            try
            {
                // Used only as a test: the Uri constructor throws for relative text, which sends
                // control to the catch.
                new Uri(url);
            }
            catch
            {
                // Only the scheme and host of AppState.CurrentUrl are used; its port, path and
                // query are not kept.
                Uri uri = new Uri(AppState.CurrentUrl);
                if (url.StartsWith(StringTable.GetString185()))
                {
                    url = url.Substring(1);
                }
                // A value that is not an absolute URI is rebuilt from the scheme and host of
                // AppState.CurrentUrl. One leading GetString185 is dropped first so the separator is not
                // doubled.
                url = uri.Scheme + StringTable.GetString186() + uri.Host + StringTable.GetString185() + url;
            }
            return url;
        }

        /// <summary>
        /// Visits each entry of mainFrm.lstLink, resolving it with ValidateURL, and runs every
        /// configuration on it when mine is set. Each link moves MainVariables.IndexNumber down
        /// one; a failing link is skipped by the catch and the loop goes on.
        /// </summary>
        private void MineLinks()
        {
            foreach (string link in mainFrm.lstLink)
            {
                try
                {
                    Application.DoEvents();
                    if (stopRequested)
                    {
                        break;
                    }
                    string url = ValidateURL(link);
                    // NavigateToUrl invokes again; Invoke on the UI thread runs the delegate
                    // directly, so this waits for the load and scroll to finish.
                    dataGridView.Invoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            NavigateToUrl(url);
                            metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[63].ToString() + url;
                        }
                        catch
                        {
                        }
                    }));
                    foreach (ConfigurationClass configuration in MainVariables.Config)
                    {
                        Application.DoEvents();
                        PausePlayCheck();
                        if (stopRequested)
                        {
                            // This break ends only the configuration loop; the outer loop's own
                            // check stops the remaining links.
                            break;
                        }
                        // MineSingleDomain and ScrapeData read these static fields, so they must
                        // hold this configuration before the call.
                        MainVariables.GlobalXpath = configuration.Xpath;
                        MainVariables.CaptureType = configuration.Type;
                        MainVariables.ColumnName = configuration.ColumnName;
                        MainVariables.FollowFlag = configuration.FollowLink;
                        MainVariables.ScrapPages = configuration.Pages;
                        MainVariables.FollowNumber = configuration.FollowNumber;
                        MainVariables.RegEXString = configuration.RegEXEpression;
                        MainVariables.CaptureURL = configuration.CaptureURL;
                        MainVariables.CaptureNumber = configuration.CaptureNumber;
                        MainVariables.CaptureEmail = configuration.CaptureEmail;
                        if (mine)
                        {
                            MineSingleDomain();
                            PausePlayCheck();
                            if (stopRequested)
                            {
                                break;
                            }
                        }
                    }
                    MainVariables.IndexNumber++;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Loads a page and then scrolls it, all on the UI thread, so the calling thread waits
        /// until both phases end. The first phase waits for ReadyState Complete at most
        /// OptionalDomainDelay seconds; the second lasts OptionalListDelay seconds. Both loops pump
        /// messages so timerPageWait ticks and Stop clicks are seen.
        /// </summary>
        private void NavigateToUrl(string url)
        {
            dataGridView.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    metroGridMhtml.Navigate(url);
                    timerPageWait.Interval = 1000;
                    // countdownSeconds is decreased once a second by timerPageWait_Tick. The loops
                    // here stop when it reaches 0, so a page that never completes waits the domain
                    // delay at most.
                    countdownSeconds = OptionalDomainDelay;
                    timerPageWait.Enabled = true;
                    timerPageWait.Start();
                    try
                    {
                        // The loop ends on Complete, on a stop, or when the countdown hits zero,
                        // whichever comes first.
                        while (metroGridMhtml.ReadyState != WebBrowserReadyState.Complete)
                        {
                            Application.DoEvents();
                            metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[51].ToString() + url + parentForm.lstAlertBox.Items[52].ToString() + countdownSeconds.ToString() + StringTable.GetString629();
                            if (stopRequested)
                            {
                                break;
                            }
                            if (countdownSeconds <= 0)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                    // The timer is stopped before the scroll phase reloads the countdown and
                    // starts it again.
                    timerPageWait.Stop();
                    timerPageWait.Enabled = false;
                }
                catch
                {
                }
                try
                {
                    // scroll down the page step by step so that lazily loaded content appears
                    int pageHeight = metroGridMhtml.Document.Body.OffsetRectangle.Height;
                    // The countdown now measures the scroll phase: OptionalListDelay seconds, with
                    // elapsedSeconds counting from zero.
                    timerPageWait.Interval = 1000;
                    countdownSeconds = OptionalListDelay;
                    timerPageWait.Enabled = true;
                    timerPageWait.Start();
                    elapsedSeconds = 0;
                    // Each step moves one share of the page height; a height of 5000 with a 5
                    // second delay gives steps of 1000. With a delay of 0 or less the loop below
                    // never runs and no division is made.
                    int scrollStep = pageHeight;
                    int steps = countdownSeconds;
                    if (countdownSeconds > 0)
                    {
                        scrollStep = pageHeight / steps;
                    }
                    // A step is taken when elapsedSeconds reaches this mark, which then moves 2
                    // on; a 5 second phase scrolls at seconds 0, 2 and 4.
                    int nextScrollSecond = elapsedSeconds;
                    while (countdownSeconds > 0)
                    {
                        Application.DoEvents();
                        if (nextScrollSecond <= elapsedSeconds)
                        {
                            metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[53].ToString() + url + parentForm.lstAlertBox.Items[54].ToString() + countdownSeconds.ToString() + StringTable.GetString629();
                            // The step size is sent to the page through a Navigate call built from
                            // two table strings around scrollStep.
                            metroGridMhtml.Navigate(StringTable.GetString630() + scrollStep.ToString() + StringTable.GetString631());
                            nextScrollSecond += 2;
                            // The height is read again after each step, so steps grow as content
                            // is added; a page that grows from 5000 to 8000 gives steps of 1600
                            // with 5 steps.
                            pageHeight = metroGridMhtml.Document.Body.OffsetRectangle.Height;
                            scrollStep = pageHeight / steps;
                        }
                        if (stopRequested)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                }
                timerPageWait.Stop();
                timerPageWait.Enabled = false;
            }));
        }

        /// <summary>
        /// Converts the configured minutes to seconds and starts only the work timer; 10 work
        /// minutes give 600 ticks. The pause timer is set up here but started by
        /// WaitDuringPausePeriod once a pause begins.
        /// </summary>
        private void StartPauseSchedule()
        {
            if (pauseScheduleEnabled)
            {
                pauseSecondsLeft = pauseMinutes * 60;
                workSecondsLeft = workMinutes * 60;
                timerWorkPeriod.Interval = 1000;
                timerWorkPeriod.Enabled = true;
                timerWorkPeriod.Start();
                timerPausePeriod.Interval = 1000;
            }
        }

        /// <summary>
        /// Resets the buttons, grid and flags before a run; called on the UI thread, so the Invoke
        /// runs at once.
        /// </summary>
        private void PrepareMining()
        {
            try
            {
                dataGridView.Invoke(new MethodInvoker(PreScheduledActions));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles the Pause button by its current text. With the GetString187 text it only sets
        /// the pause flag; PausePlayCheck then relabels the button while it waits. With the
        /// GetString188 text it restores the label and clears the flag, so resuming works only
        /// after the waiting loop has changed the text.
        /// </summary>
        private void PauseResume()
        {
            try
            {
                if (metroButtonPauseMining.Text == StringTable.GetString187())
                {
                    isScrapingPaused = true;
                }
                else
                {
                    while (metroButtonPauseMining.Text == StringTable.GetString188())
                    {
                        metroButtonPauseMining.Text = StringTable.GetString187();
                        isScrapingPaused = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Holds the calling loop while paused, pumping messages so Pause and Stop clicks can still
        /// run. Stop also releases it, because PostScheduledActions clears the pause flag. Each
        /// call ends by writing the GetString189 text to the status label.
        /// </summary>
        private void PausePlayCheck()
        {
            try
            {
                while (isScrapingPaused)
                {
                    Application.DoEvents();
                    metroButtonPauseMining.Text = StringTable.GetString188();
                    metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[55].ToString();
                }
                if (!isScrapingPaused)
                {
                    metroLabelDataGridViewData.Text = StringTable.GetString189();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Ends any run: reached from the Stop button, the end of list mode, OnMiningFinished and a
        /// confirmed close. The UI work is invoked, so it can be called from either thread.
        /// </summary>
        private void StopMining()
        {
            try
            {
                mine = false;
                // filledColumnCount is reset so list mode starts counting filled cells from zero
                // on the next run.
                filledColumnCount = 0;
                dataGridView.Invoke(new MethodInvoker(PostScheduledActions));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Main loop of URL mode, run on its own thread. For each main URL it may autosave,
        /// navigates there, runs every configuration that does not follow links, and then visits
        /// the links those configurations gathered, running the follow configurations on each.
        /// Whatever happens, OnMiningFinished runs at the end and clears AppState.IsBusy, which
        /// releases btnMine_Click.
        /// </summary>
        private void MineDomainListData()
        {
            try
            {
                try
                {
                    imageDownloadBlocked = false;
                    // Columns are created before any value is written, because PostScrapedValue
                    // addresses cells by column name.
                    AddConfigurationColumns();
                    MineMainUrls = MainVariables.MainUrls.ToArray();
                    for (int urlIndex = 0; urlIndex < MineMainUrls.Length; urlIndex++)
                    {
                        // The control value is a decimal with minimum 1; a value of 2 visits only
                        // the URLs at index 0 and 1.
                        if (!metroToggleColumnAllScrape.Checked && urlIndex >= metroNumericUpDownMaxRow.Value)
                        {
                            break;
                        }
                        currentUrl = MineMainUrls[urlIndex];
                        PausePlayCheck();
                        // The threshold is parsed again for each URL; "20" saves once 20 cells
                        // have been written, and non-numeric text gives 50.
                        int saveThreshold = 50;
                        try
                        {
                            saveThreshold = Convert.ToInt32(autoSaveRowLimitText);
                        }
                        catch
                        {
                            saveThreshold = 50;
                        }
                        // SaveDataGridUpdate returns early when autosave is off, yet the counter
                        // is reset either way.
                        if (saveThreshold <= scrapedSinceSaveCount)
                        {
                            SaveDataGridUpdate();
                            scrapedSinceSaveCount = 0;
                        }
                        if (stopRequested)
                        {
                            break;
                        }
                        Application.DoEvents();
                        // Navigates to the URL, records the start row and gives this page a fresh
                        // FollowLinks list.
                        dataGridView.Invoke(new MethodInvoker(OnLoadActions));
                        PausePlayCheck();
                        if (stopRequested)
                        {
                            break;
                        }
                        foreach (ConfigurationClass configuration in MainVariables.Config)
                        {
                            Application.DoEvents();
                            MainVariables.GlobalXpath = configuration.Xpath;
                            MainVariables.CaptureType = configuration.Type;
                            MainVariables.ColumnName = configuration.ColumnName;
                            MainVariables.FollowFlag = configuration.FollowLink;
                            MainVariables.ScrapPages = configuration.Pages;
                            MainVariables.FollowNumber = configuration.FollowNumber;
                            MainVariables.RegEXString = configuration.RegEXEpression;
                            MainVariables.CaptureURL = configuration.CaptureURL;
                            MainVariables.CaptureNumber = configuration.CaptureNumber;
                            MainVariables.CaptureEmail = configuration.CaptureEmail;
                            // Each GetString95 configuration gets its own list, in configuration
                            // order; ScrapeData stores links in FollowLinks at FollowNumber minus
                            // one, so the second such configuration needs FollowNumber 2.
                            if (MainVariables.CaptureType == StringTable.GetString95())
                            {
                                MainVariables.FollowLinks.Add(new List<string>());
                            }
                            // Configurations marked FollowLink are not run on the main page; they
                            // run only on the followed pages below.
                            if (!MainVariables.FollowFlag)
                            {
                                // A GetString96 configuration runs with FollowFlag forced on,
                                // which keeps parents with no match in MineSingleDomain and leaves
                                // IndexNumber as it is; the next configuration reloads the flag.
                                if (MainVariables.CaptureType == StringTable.GetString96())
                                {
                                    MainVariables.FollowFlag = true;
                                }
                                MineSingleDomain();
                                PausePlayCheck();
                                if (stopRequested)
                                {
                                    break;
                                }
                            }
                        }
                        // Followed pages write from the start row of this URL, one row per link:
                        // with start row 4 the first link fills row 4 and the second row 5. The
                        // count runs on across lists, so the second list's links follow the
                        // first's.
                        MainVariables.IndexNumber = savedDataGridRowNumber;
                        foreach (List<string> objCurrentLink in MainVariables.FollowLinks)
                        {
                            Application.DoEvents();
                            if (stopRequested)
                            {
                                break;
                            }
                            foreach (string singleFollowLink in objCurrentLink)
                            {
                                Application.DoEvents();
                                if (stopRequested)
                                {
                                    break;
                                }
                                dataGridView.Invoke(new MethodInvoker(delegate
                                {
                                    try
                                    {
                                        NavigateToUrl(singleFollowLink);
                                        metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[63].ToString() + singleFollowLink;
                                    }
                                    catch
                                    {
                                    }
                                }));
                                foreach (ConfigurationClass configuration in MainVariables.Config)
                                {
                                    Application.DoEvents();
                                    PausePlayCheck();
                                    if (stopRequested)
                                    {
                                        break;
                                    }
                                    MainVariables.GlobalXpath = configuration.Xpath;
                                    MainVariables.CaptureType = configuration.Type;
                                    MainVariables.ColumnName = configuration.ColumnName;
                                    MainVariables.FollowFlag = configuration.FollowLink;
                                    MainVariables.ScrapPages = configuration.Pages;
                                    MainVariables.FollowNumber = configuration.FollowNumber;
                                    MainVariables.RegEXString = configuration.RegEXEpression;
                                    MainVariables.CaptureURL = configuration.CaptureURL;
                                    MainVariables.CaptureNumber = configuration.CaptureNumber;
                                    MainVariables.CaptureEmail = configuration.CaptureEmail;
                                    // Only configurations marked FollowLink are run on followed
                                    // pages.
                                    if (MainVariables.FollowFlag)
                                    {
                                        MineSingleDomain();
                                        PausePlayCheck();
                                        if (stopRequested)
                                        {
                                            break;
                                        }
                                        try
                                        {
                                            saveThreshold = Convert.ToInt32(autoSaveRowLimitText);
                                        }
                                        catch
                                        {
                                            saveThreshold = 50;
                                        }
                                        // Autosave is also checked after each follow
                                        // configuration, since a long list of links can write many
                                        // cells before the next URL.
                                        if (saveThreshold <= scrapedSinceSaveCount)
                                        {
                                            SaveDataGridUpdate();
                                            scrapedSinceSaveCount = 0;
                                        }
                                    }
                                }
                                MainVariables.IndexNumber++;
                            }
                        }
                    }
                }
                catch
                {
                    // Any failure escapes to here and presses Stop on the UI thread; the finally
                    // still runs the end-of-run work.
                    dataGridView.Invoke(new MethodInvoker(PerformStop));
                }
            }
            finally
            {
                dataGridView.Invoke(new MethodInvoker(OnMiningFinished));
            }
        }

        /// <summary>
        /// Adds one grid column per configuration whose ColumnName differs from GetString0, named
        /// and titled with that name. Any error from the add is swallowed.
        /// </summary>
        private void AddConfigurationColumns()
        {
            foreach (ConfigurationClass singleDomain in MainVariables.Config)
            {
                if (singleDomain.ColumnName != StringTable.GetString0())
                {
                    dataGridView.Invoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            dataGridView.Columns.Add(singleDomain.ColumnName, singleDomain.ColumnName);
                            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                        }
                        catch
                        {
                        }
                    }));
                }
            }
        }

        /// <summary>
        /// Returns the text before the first GetString190 marker, uppercased; a step "ab" followed
        /// by the marker and more text gives "AB". A step without the marker, or starting with it,
        /// gives GetString0.
        /// </summary>
        private string GetTagName(string xpathStep)
        {
            int position = xpathStep.IndexOf(StringTable.GetString190());
            if (position > 0)
            {
                return xpathStep.Substring(0, position).ToUpper();
            }
            else return StringTable.GetString0();
        }

        /// <summary>
        /// Returns the step up to and including the first GetString191 marker, uppercased, dropping
        /// anything after it. A step without the marker, or starting with it, gives GetString0.
        /// </summary>
        public static string RemoveClass(string xpathStep)
        {
            int position = xpathStep.IndexOf(StringTable.GetString191());
            if (position > 0)
            {
                return xpathStep.Substring(0, position + 1).ToUpper();
            }
            else return StringTable.GetString0();
        }

        /// <summary>
        /// Selects the page elements that the current configuration's path describes and hands each
        /// to ScrapeData. The path is split on backslashes; the first step picks every element with
        /// its tag, and each later step replaces the set with children whose tag and position among
        /// same-tag siblings match the step. Looser matches one level deeper, or by tag alone, are
        /// used when the strict ones fall short.
        /// </summary>
        private void MineSingleDomain()
        {
            try
            {
                // The DOM must be taken on the UI thread, so LoadDocument stores it in
                // MainVariables.DOC first.
                dataGridView.Invoke(new MethodInvoker(LoadDocument));
                MainVariables.ArrayofGlobalXpath = MainVariables.GlobalXpath.Split('\\');
                IHTMLElementCollection allElements = MainVariables.DOC.all;
                // The first step is matched by tag name only; its position part plays no part
                // here.
                IHTMLElementCollection rootElements = (IHTMLElementCollection)allElements.tags(GetTagName(MainVariables.ArrayofGlobalXpath[0]));
                List<IHTMLElement> currentNodes = new List<IHTMLElement>();
                foreach (IHTMLElement element in rootElements)
                {
                    currentNodes.Add(element);
                }
                List<IHTMLElement> matchedNodes = new List<IHTMLElement>();
                List<IHTMLElement> nextNodes = new List<IHTMLElement>();
                List<IHTMLElement> childMatchedNodes = new List<IHTMLElement>();
                List<IHTMLElement> allMatchedNodes = new List<IHTMLElement>();
                bool keepUnmatchedParents = false;
                // Starts at 1 because the first step was consumed above.
                int depth = 1;
                while (depth <= MainVariables.ArrayofGlobalXpath.Length - 1)
                {
                    Application.DoEvents();
                    if (stopRequested)
                    {
                        break;
                    }
                    nextNodes.Clear();
                    // Rows added for this page so far, minus one for the grid's trailing new row,
                    // as elsewhere in this file.
                    int newRowCount = 0;
                    dataGridView.Invoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            newRowCount = dataGridView.Rows.Count - savedDataGridRowNumber - 1;
                        }
                        catch
                        {
                        }
                    }));
                    int parentCount = currentNodes.Count;
                    // Once the rows already written equal the parent count, parents with no strict
                    // match stay in the set; the flag is never cleared within this call. With
                    // start row 0, four grid rows and three parents it turns on.
                    if (newRowCount == parentCount)
                    {
                        keepUnmatchedParents = true;
                    }
                    foreach (IHTMLElement parent in currentNodes)
                    {
                        Application.DoEvents();
                        if (stopRequested)
                        {
                            break;
                        }
                        IHTMLElementCollection children = (IHTMLElementCollection)parent.children;
                        foreach (IHTMLElement child in children)
                        {
                            Application.DoEvents();
                            if (stopRequested)
                            {
                                break;
                            }
                            string childPath = child.tagName.ToUpper();
                            string expectedPath = GetTagName(MainVariables.ArrayofGlobalXpath[depth]).ToUpper();
                            // Counts earlier siblings with the same tag, stopping at the child
                            // itself; the third LI among its siblings gets position 2.
                            IHTMLElementCollection siblings = (IHTMLElementCollection)child.parentElement.children;
                            int position = 0;
                            foreach (IHTMLElement sibling in siblings)
                            {
                                Application.DoEvents();
                                if (stopRequested)
                                {
                                    break;
                                }
                                if (sibling.sourceIndex == child.sourceIndex)
                                {
                                    break;
                                }
                                if (sibling.tagName.ToUpper() == child.tagName.ToUpper())
                                {
                                    position++;
                                }
                            }
                            // The child's path is TAG, the GetString190 marker, the position and
                            // the GetString191 marker, compared with the step cut by RemoveClass.
                            childPath = childPath + StringTable.GetString190() + position + StringTable.GetString191();
                            expectedPath = RemoveClass(MainVariables.ArrayofGlobalXpath[depth]).ToUpper();
                            // At the last step of a GetString96 configuration, children are
                            // matched by trimmed inner text equal to RegEXString instead of by
                            // path; a child with no inner text matches only when RegEXString
                            // equals GetString192.
                            if (MainVariables.CaptureType == StringTable.GetString96() && depth == MainVariables.ArrayofGlobalXpath.Length - 1)
                            {
                                if (child.innerText != null)
                                {
                                    if (child.innerText.Trim() == MainVariables.RegEXString)
                                    {
                                        matchedNodes.Add(child);
                                        allMatchedNodes.Add(child);
                                    }
                                }
                                else
                                {
                                    if (MainVariables.RegEXString == StringTable.GetString192())
                                    {
                                        matchedNodes.Add(child);
                                        allMatchedNodes.Add(child);
                                    }
                                }
                            }
                            else
                            {
                                if (childPath == expectedPath)
                                {
                                    matchedNodes.Add(child);
                                    allMatchedNodes.Add(child);
                                }
                                else
                                {
                                    // When the child misses, and more steps remain outside follow
                                    // mode, its own children are compared with the next step
                                    // including their class name. A match adds the child, not the
                                    // grandchild, to the loose and combined lists.
                                    if (depth + 1 < MainVariables.ArrayofGlobalXpath.Length && !MainVariables.FollowFlag)
                                    {
                                        IHTMLElementCollection grandChildren = (IHTMLElementCollection)child.children;
                                        position = 0;
                                        foreach (IHTMLElement grandChild in grandChildren)
                                        {
                                            Application.DoEvents();
                                            if (stopRequested)
                                            {
                                                break;
                                            }
                                            if (grandChild.sourceIndex == parent.sourceIndex)
                                            {
                                                break;
                                            }
                                            string className = StringTable.GetString0();
                                            try
                                            {
                                                // An element without a class makes ToUpper throw, so
                                                // the class part falls back to GetString0.
                                                className = grandChild.className.ToUpper();
                                            }
                                            catch
                                            {
                                                className = StringTable.GetString0();
                                            }
                                            childPath = grandChild.tagName.ToUpper() + StringTable.GetString190() + position + StringTable.GetString193() + className + StringTable.GetString191();
                                            expectedPath = MainVariables.ArrayofGlobalXpath[depth + 1].ToUpper();
                                            if (grandChild.tagName.ToUpper() == GetTagName(MainVariables.ArrayofGlobalXpath[depth + 1].ToUpper()))
                                            {
                                                // The position counts only grandchildren with the
                                                // next step's tag and is raised after the path is
                                                // built, so the first such one gets position 0.
                                                position++;
                                            }
                                            if (childPath == expectedPath)
                                            {
                                                childMatchedNodes.Add(child);
                                                allMatchedNodes.Add(child);
                                            }
                                        }
                                    }
                                    else if ((depth + 1 == MainVariables.ArrayofGlobalXpath.Length || parentCount == 1) && !MainVariables.FollowFlag)
                                    {
                                        childPath = child.tagName.ToUpper();
                                        expectedPath = GetTagName(MainVariables.ArrayofGlobalXpath[depth]).ToUpper();
                                        if (childPath == expectedPath)
                                        {
                                            childMatchedNodes.Add(child);
                                            allMatchedNodes.Add(child);
                                        }
                                    }
                                }
                            }
                        }
                        // Loose matches are kept only when this parent alone produced at least as
                        // many as there are parents; three parents need three loose matches from
                        // one parent.
                        if (childMatchedNodes.Count >= parentCount)
                        {
                            foreach (IHTMLElement node in allMatchedNodes)
                            {
                                nextNodes.Add(node);
                            }
                        }
                        else
                        {
                            foreach (IHTMLElement node in matchedNodes)
                            {
                                nextNodes.Add(node);
                            }
                        }
                        int matchedCount = matchedNodes.Count;
                        if (keepUnmatchedParents && matchedCount == 0)
                        {
                            nextNodes.Add(parent);
                        }
                        // In follow mode a parent with no strict match stays in the set, so the
                        // walk can continue below it.
                        if (matchedCount == 0 && MainVariables.FollowFlag)
                        {
                            nextNodes.Add(parent);
                        }
                        // The lists are cleared per parent, so each count above is per parent.
                        childMatchedNodes.Clear();
                        matchedNodes.Clear();
                        allMatchedNodes.Clear();
                        Application.DoEvents();
                        if (stopRequested)
                        {
                            break;
                        }
                    }
                    currentNodes.Clear();
                    Application.DoEvents();
                    if (stopRequested)
                    {
                        break;
                    }
                    foreach (IHTMLElement node in nextNodes)
                    {
                        currentNodes.Add(node);
                    }
                    depth++;
                }
                // Outside follow mode each configuration writes from the page's start row, so
                // columns line up: configuration A fills rows 0 to 4 and configuration B fills its
                // column in rows 0 to 4 too.
                if (!MainVariables.FollowFlag)
                {
                    MainVariables.IndexNumber = savedDataGridRowNumber;
                }
                foreach (IHTMLElement node in currentNodes)
                {
                    PausePlayCheck();
                    if (stopRequested)
                    {
                        break;
                    }
                    Application.DoEvents();
                    ScrapeData(node);
                }
            }
            catch
            {
                // Any failure while walking the page sets stopRequested, which makes every
                // enclosing loop stop the run.
                stopRequested = true;
            }
        }

        /// <summary>
        /// Turns one element into MainVariables.ScrapData by capture type, then has
        /// PostScrapedValue write it on the UI thread. Text, HTML, image and link types fill
        /// ScrapData; the click type only clicks. Types with no branch leave ScrapData as the
        /// previous element set it.
        /// </summary>
        private void ScrapeData(IHTMLElement element)
        {
            try
            {
                // A scheduled pause holds here, before each element, until the pause period ends
                // or a stop is seen.
                PausePeriodCheck();
                if (MainVariables.CaptureType == StringTable.GetString88())
                {
                    MainVariables.ScrapData = element.innerText;
                }
                else if (MainVariables.CaptureType == StringTable.GetString89())
                {
                    MainVariables.ScrapData = element.outerHTML;
                }
                else if (MainVariables.CaptureType == StringTable.GetString99())
                {
                    // The click type leaves ScrapData unchanged; PostScrapedValue writes nothing
                    // for it.
                    element.click();
                    Thread.Sleep(2000);
                    Application.DoEvents();
                }
                else if (MainVariables.CaptureType == StringTable.GetString91())
                {
                    // Takes group 1 of the GetString90 pattern from the element's HTML; when
                    // nothing matches, the group value is an empty string.
                    string imageUrl = Regex.Match(element.outerHTML, StringTable.GetString90(), RegexOptions.IgnoreCase).Groups[1].Value;
                    // The first image of a run asks for a folder on the UI thread; cancelling
                    // leaves the path unchanged, so the next image asks again.
                    if (DestImageStoragePath == StringTable.GetString0())
                    {
                        FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                        folderDialog.SelectedPath = folderDialog.Description = parentForm.lstAlertBox.Items[50].ToString();
                        dataGridView.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                if (folderDialog.ShowDialog() == DialogResult.OK)
                                {
                                    DestImageStoragePath = folderDialog.SelectedPath;
                                }
                            }
                            catch
                            {
                            }
                        }));
                    }
                    try
                    {
                        // When the URL contains GetString194, only the text before the first
                        // semicolon is kept.
                        if (imageUrl.Contains(StringTable.GetString194()))
                        {
                            imageUrl = imageUrl.Split(';')[0];
                        }
                        ImageFileName = Path.GetFileName(imageUrl);
                        MainVariables.MatchString = imageUrl;
                        // SaveImage runs on the worker and this loop waits for it. If the worker
                        // is still busy with an earlier image, RunWorkerAsync throws and the catch
                        // skips this download.
                        backgroundWorker.RunWorkerAsync();
                        metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[58].ToString();
                        while (backgroundWorker.IsBusy)
                        {
                            Application.DoEvents();
                            PausePlayCheck();
                            if (stopRequested)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                    // The cell gets the image URL whether or not the download succeeded.
                    MainVariables.ScrapData = imageUrl;
                }
                else if (MainVariables.CaptureType == StringTable.GetString94())
                {
                    try
                    {
                        // Takes group 1 of the GetString92 pattern; when it is empty, the first
                        // match of GetString93 is appended instead, then entities are decoded and
                        // the link made absolute against currentUrl. If resolving fails, ScrapData
                        // keeps its earlier value.
                        MainVariables.MatchString = Regex.Match(element.outerHTML, StringTable.GetString92(), RegexOptions.IgnoreCase).Groups[1].Value;
                        if (MainVariables.MatchString == StringTable.GetString0() || MainVariables.MatchString == null)
                        {
                            MatchCollection matches = Regex.Matches(element.outerHTML, StringTable.GetString93());
                            foreach (Match matched in matches)
                            {
                                MainVariables.MatchString += matched.Value;
                                break;
                            }
                        }
                        MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
                        dataGridView.Invoke(new MethodInvoker(ResolveScrapedLink));
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (MainVariables.CaptureType == StringTable.GetString95())
                {
                    try
                    {
                        MainVariables.MatchString = Regex.Match(element.outerHTML, StringTable.GetString92(), RegexOptions.IgnoreCase).Groups[1].Value;
                        if (MainVariables.MatchString == StringTable.GetString0() || MainVariables.MatchString == null)
                        {
                            MatchCollection matches = Regex.Matches(element.outerHTML, StringTable.GetString93());
                            foreach (Match matched in matches)
                            {
                                MainVariables.MatchString += matched.Value;
                                break;
                            }
                        }
                        MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
                        dataGridView.Invoke(new MethodInvoker(ResolveScrapedLink));
                        // The resolved link goes to the list for this configuration's
                        // FollowNumber; a FollowNumber of 0 or past the list count throws and the
                        // catch drops the link.
                        MainVariables.FollowLinks[MainVariables.FollowNumber - 1].Add(MainVariables.ScrapData);
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (MainVariables.CaptureType == StringTable.GetString96())
                {
                    try
                    {
                        MainVariables.MatchString = Regex.Match(element.outerHTML, StringTable.GetString92(), RegexOptions.IgnoreCase).Groups[1].Value;
                        if (MainVariables.MatchString == StringTable.GetString0() || MainVariables.MatchString == null)
                        {
                            MatchCollection matches = Regex.Matches(element.outerHTML, StringTable.GetString93());
                            foreach (Match matched in matches)
                            {
                                MainVariables.MatchString += matched.Value;
                                break;
                            }
                        }
                        MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
                        dataGridView.Invoke(new MethodInvoker(ResolveScrapedLink));
                    }
                    catch (Exception)
                    {
                    }
                    // A GetString96 link is added to the main URLs only if not already there, and
                    // the snapshot is refreshed so the URL loop reaches it in this run.
                    if (!MainVariables.MainUrls.Contains(MainVariables.ScrapData))
                    {
                        MainVariables.MainUrls.Add(MainVariables.ScrapData);
                        MineMainUrls = MainVariables.MainUrls.ToArray();
                    }
                }
                dataGridView.Invoke(new MethodInvoker(PostScrapedValue));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// When CaptureNumber is set, replaces ScrapData with every match of GetString101, each
        /// followed by GetString100; two matches m1 and m2 give m1, separator, m2, separator. With
        /// no match, ScrapData becomes GetString195.
        /// </summary>
        private void extractNumbers()
        {
            try
            {
                if (MainVariables.CaptureNumber)
                {
                    if (MainVariables.ScrapData != null && MainVariables.ScrapData != StringTable.GetString0())
                    {
                        MatchCollection matches = Regex.Matches(MainVariables.ScrapData, StringTable.GetString101());
                        MainVariables.ScrapData = StringTable.GetString0();
                        foreach (Match matched in matches)
                        {
                            MainVariables.ScrapData = MainVariables.ScrapData + matched.Value + StringTable.GetString100();
                        }
                        if (MainVariables.ScrapData.Trim() == StringTable.GetString0())
                        {
                            MainVariables.ScrapData = StringTable.GetString195();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// When CaptureURL is set, replaces ScrapData with every match of GetString93, each
        /// followed by GetString100, or GetString195 when nothing matches. PostScrapedValue runs it
        /// before the number and email steps, so they work on its output.
        /// </summary>
        private void extractURL()
        {
            try
            {
                if (MainVariables.CaptureURL)
                {
                    if (MainVariables.ScrapData != null && MainVariables.ScrapData != StringTable.GetString0())
                    {
                        MatchCollection matches = Regex.Matches(MainVariables.ScrapData, StringTable.GetString93());
                        MainVariables.ScrapData = StringTable.GetString0();
                        foreach (Match matched in matches)
                        {
                            MainVariables.ScrapData = MainVariables.ScrapData + matched.Value + StringTable.GetString100();
                        }
                        if (MainVariables.ScrapData.Trim() == StringTable.GetString0())
                        {
                            MainVariables.ScrapData = StringTable.GetString195();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// When CaptureEmail is set, replaces ScrapData with every match of GetString102, each
        /// followed by GetString100. Unlike the other two it has no fallback; PostScrapedValue
        /// checks the result afterwards.
        /// </summary>
        private void extractEmails()
        {
            try
            {
                if (MainVariables.CaptureEmail)
                {
                    if (MainVariables.ScrapData != null && MainVariables.ScrapData != StringTable.GetString0())
                    {
                        MatchCollection matches = Regex.Matches(MainVariables.ScrapData, StringTable.GetString102());
                        MainVariables.ScrapData = StringTable.GetString0();
                        foreach (Match matched in matches)
                        {
                            MainVariables.ScrapData = MainVariables.ScrapData + matched.Value + StringTable.GetString100();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Autosaves the grid to the saved path when autosave is on, AppState.ym is true and the
        /// grid has at least one data row. frmSettings.autoSave is read on the settings form's
        /// thread when that is required. Called from the worker during a run and from the UI thread
        /// at the end.
        /// </summary>
        private void SaveDataGridUpdate()
        {
            if (objFrmSettings.InvokeRequired)
            {
                bool autoSaveOff = false;
                objFrmSettings.Invoke(new MethodInvoker(delegate
                {
                    if (frmSettings.autoSave != true)
                    {
                        autoSaveOff = true;
                    }
                }));
                if (autoSaveOff)
                {
                    return;
                }
            }
            else
            {
                if (frmSettings.autoSave != true)
                {
                    return;
                }
            }
            if (AppState.ym && dataGridView.Rows.Count > 1)
            {
                dataGridView.Invoke(new MethodInvoker(ShowSavingStatus));
                Application.DoEvents();
                try
                {
                    try
                    {
                        // Nothing is written when the path equals GetString0 or is null;
                        // AppState.IsBusy is still cleared below.
                        if (RemoteSaveStoragePath != StringTable.GetString0() && RemoteSaveStoragePath != null)
                        {
                            OutputFileName = RemoteSaveStoragePath;
                            saveBackgroundWorker.RunWorkerAsync();
                            // The wait pumps messages because SaveExcel writes the grid through an
                            // Invoke onto the UI thread.
                            while (saveBackgroundWorker.IsBusy)
                            {
                                Application.DoEvents();
                            }
                        }
                    }
                    catch
                    {
                        WindowTitlePatcher.PatchMsgBox(new string[] { parentForm.lstAlertBox.Items[10].ToString() });
                        MessageBox.Show(parentForm.lstAlertBox.Items[30].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                finally
                {
                    // Clearing AppState.IsBusy also ends the wait loop in btnMine_Click.
                    AppState.IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Runs WaitDuringPausePeriod on the UI thread; the calling worker thread blocks until a
        /// scheduled pause ends. Any error is ignored.
        /// </summary>
        private void PausePeriodCheck()
        {
            try
            {
                dataGridView.Invoke(new MethodInvoker(WaitDuringPausePeriod));
            }
            catch
            {
            }
        }

        public string ToAbsoluteUrl(string relativeUrl, string mainuri)
        {
            Uri uri = new Uri(mainuri);
            return new Uri(uri, relativeUrl).ToString();
        }

        /// <summary>
        /// Shows the pause schedule and autosave settings in the status bar: the GetString196 text
        /// in black when on, the GetString197 text in dark red or red when off.
        /// </summary>
        private void PostStatus()
        {
            try
            {
                if (pauseScheduleEnabled)
                {
                    toolStripStatusLabelPauseState.Text = StringTable.GetString196();
                    toolStripStatusLabelPauseState.ForeColor = Color.Black;
                }
                else
                {
                    toolStripStatusLabelPauseState.Text = StringTable.GetString197();
                    toolStripStatusLabelPauseState.ForeColor = Color.DarkRed;
                }
                if (saveSettingEnabled)
                {
                    toolStripStatusLabelSaveState.Text = StringTable.GetString196();
                    toolStripStatusLabelSaveState.ForeColor = Color.Black;
                }
                else
                {
                    toolStripStatusLabelSaveState.Text = StringTable.GetString197();
                    toolStripStatusLabelSaveState.ForeColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        private void BrowserNewWindow(ref object ppDisp, ref bool cancel, uint flags, string urlContext, string url)
        {
            NavigateToUrl(url);
        }

        private void WaitTenSeconds()
        {
            Thread.Sleep(10000);
        }

        private void frmMine_Load(object sender, EventArgs e)
        {
            // Settings are read before PostStatus, which shows them.
            Read_saveSettings();
            enableCertainColumns();
            PostStatus();
            // A scheduled run mines by itself once the window is shown.
            if (MainVariables.ShedularArg != StringTable.GetString0())
            {
                // BeginInvoke starts the run after Load returns, so the form is up before mining
                // begins.
                BeginInvoke(new MethodInvoker(MineScheduledPages));
            }
        }

        /// <summary>
        /// Mines the schedule's pages as Start does, saves the grid to the settings' save path
        /// when the schedule asks for it (licensed only, as every save), then closes without the
        /// prompt, so that mainFrm closes too.
        /// </summary>
        private void MineScheduledPages()
        {
            try
            {
                // Caps the run at ShedulePages main URLs. A value outside the control's range
                // throws, and the finally still closes the form.
                metroToggleColumnAllScrape.Checked = false;
                metroNumericUpDownMaxRow.Value = Convert.ToDecimal(MainVariables.ShedulePages);
                // PerformClick runs btnMine_Click at once, which returns only when AppState.IsBusy
                // is cleared.
                metroButtonStartMining.PerformClick();
                // An autosave during the run ends Start's wait early, so the mining thread is
                // waited for here.
                while (mineUrlsThread != null && mineUrlsThread.IsAlive)
                {
                    Application.DoEvents();
                }
                if (AppState.ym && Convert.ToBoolean(MainVariables.SheduleSaveResult) && RemoteSaveStoragePath != StringTable.GetString0() && RemoteSaveStoragePath != null)
                {
                    OutputFileName = RemoteSaveStoragePath;
                    saveBackgroundWorker.RunWorkerAsync();
                    while (saveBackgroundWorker.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                CloseDataminerFlag = true;
                Close();
            }
        }

        /// <summary>
        /// Makes the grid read-only with clipboard copy off when AppState.ym is false; otherwise
        /// editable, copying with header text.
        /// </summary>
        private void enableCertainColumns()
        {
            try
            {
                if (!AppState.ym)
                {
                    dataGridView.ReadOnly = true;
                    dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                }
                else
                {
                    dataGridView.ReadOnly = false;
                    dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Loads the save, pause and delay settings from MainVariables.SettingXml; with several
        /// matching nodes the last one wins. A missing child element throws and the catch shows a
        /// message, leaving later settings unread. Only the two delays fall back to defaults value
        /// by value.
        /// </summary>
        private void Read_saveSettings()
        {
            try
            {
                if (File.Exists(MainVariables.SettingXml))
                {
                    settingDoc.Load(MainVariables.SettingXml);
                    XmlNodeList nodes = settingDoc.SelectNodes(StringTable.GetString129());
                    foreach (XmlNode node in nodes)
                    {
                        saveSettingEnabled = Convert.ToBoolean(node[StringTable.GetString130()].InnerText);
                        autoSaveRowLimit = Convert.ToInt32(node[StringTable.GetString131()].InnerText);
                        RemoteSaveStoragePath = node[StringTable.GetString132()].InnerText;
                    }
                    nodes = settingDoc.SelectNodes(StringTable.GetString133());
                    foreach (XmlNode node in nodes)
                    {
                        pauseScheduleEnabled = Convert.ToBoolean(node[StringTable.GetString130()].InnerText);
                        workMinutes = Convert.ToInt32(node[StringTable.GetString134()].InnerText);
                        pauseMinutes = Convert.ToInt32(node[StringTable.GetString135()].InnerText);
                    }
                    nodes = settingDoc.SelectNodes(StringTable.GetString136());
                    // No delay node, like no file, gives the 60 and 5 second defaults.
                    if (nodes.Count == 0)
                    {
                        OptionalDomainDelay = 60;
                        OptionalListDelay = 5;
                    }
                    foreach (XmlNode node in nodes)
                    {
                        try
                        {
                            OptionalDomainDelay = Convert.ToInt32(node[StringTable.GetString137()].InnerText);
                        }
                        catch
                        {
                            OptionalDomainDelay = 60;
                        }
                        try
                        {
                            OptionalListDelay = Convert.ToInt32(node[StringTable.GetString138()].InnerText);
                        }
                        catch
                        {
                            OptionalListDelay = 5;
                        }
                    }
                }
                else
                {
                    OptionalDomainDelay = 60;
                    OptionalListDelay = 5;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        private void metroGridMhtml_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                if (!e.Url.Equals(metroGridMhtml.Url) && metroGridMhtml.ReadyState != WebBrowserReadyState.Complete)
                    return;
                if (metroGridMhtml.ReadyState != WebBrowserReadyState.Complete)
                    return;
            }
            catch (Exception cause)
            {
                MessageBox.Show(cause.Message + cause.StackTrace);
            }
        }

        /// <summary>
        /// Saves the grid through a dialog when it has at least one data row. The saveoption dialog
        /// sets AppState.SaveFormat; the GetString0 value skips the file dialog. A cancelled file
        /// dialog leaves FileName as GetString0, so nothing is written.
        /// </summary>
        private void SaveGridToFile()
        {
            try
            {
                if (dataGridView.Rows.Count > 1)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveoption objSaveOption = new saveoption();
                    objSaveOption.ShowDialog();
                    objSaveOption.Dispose();
                    if (AppState.SaveFormat != StringTable.GetString0())
                    {
                        saveFileDialog.FileName = StringTable.GetString0();
                        // Only the GetString199 and GetString201 formats get a filter; any other
                        // format keeps the dialog's default.
                        if (AppState.SaveFormat == StringTable.GetString199())
                            saveFileDialog.Filter = StringTable.GetString200() + AppState.SaveFormat;
                        else if (AppState.SaveFormat == StringTable.GetString201())
                            saveFileDialog.Filter = StringTable.GetString202() + AppState.SaveFormat;
                        saveFileDialog.ShowDialog();
                        OutputFileName = saveFileDialog.FileName;
                    }
                    else
                    {
                        OutputFileName = StringTable.GetString0();
                    }
                    try
                    {
                        try
                        {
                            if (OutputFileName != StringTable.GetString0() && OutputFileName != null)
                            {
                                saveBackgroundWorker.RunWorkerAsync();
                                while (saveBackgroundWorker.IsBusy)
                                {
                                    Application.DoEvents();
                                }
                            }
                        }
                        catch
                        {
                            WindowTitlePatcher.PatchMsgBox(new string[] { parentForm.lstAlertBox.Items[10].ToString() });
                            MessageBox.Show(parentForm.lstAlertBox.Items[31].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    finally
                    {
                        // IsBusy and OutputFileName are cleared whether or not a file was written.
                        AppState.IsBusy = false;
                        OutputFileName = StringTable.GetString0();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// DoWork handler for saveBackgroundWorker. Chooses by the file extension, which FileInfo
        /// returns with its dot and case, compared case-sensitively; both known extensions write
        /// the same rows and any other writes nothing. The rows are written on the UI thread
        /// because they are read from the grid.
        /// </summary>
        private void SaveExcel(object sender, DoWorkEventArgs e)
        {
            FileStream fileStream = null;
            StreamWriter writer = null;
            try
            {
                FileInfo fileInfo = new FileInfo(OutputFileName);
                if (fileInfo.Extension == StringTable.GetString203())
                {
                    // Create overwrites the previous save, so every autosave writes the whole grid.
                    fileStream = new FileStream(OutputFileName, FileMode.Create, FileAccess.Write);
                    writer = new StreamWriter(fileStream);
                    panelScrapeAll.Invoke(new MethodInvoker(delegate { WriteCsvRows(writer); }));
                }
                else if (fileInfo.Extension == StringTable.GetString204())
                {
                    try
                    {
                        fileStream = new FileStream(OutputFileName, FileMode.Create, FileAccess.Write);
                        writer = new StreamWriter(fileStream);
                        panelScrapeAll.Invoke(new MethodInvoker(delegate { WriteCsvRows(writer); }));
                    }
                    catch
                    {
                        WindowTitlePatcher.PatchMsgBox(new string[] { parentForm.lstAlertBox.Items[10].ToString() });
                        // Only this extension reports a failure to open the file; the other lets
                        // the error end the worker.
                        MessageBox.Show(parentForm.lstAlertBox.Items[15].ToString() + OutputFileName + parentForm.lstAlertBox.Items[44].ToString(), parentForm.lstAlertBox.Items[0].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            finally
            {
                // Closing the writer flushes it first; a null writer throws and the catch skips
                // the rest.
                try
                {
                    writer.Close();
                    fileStream.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes a header line of column names, then one line per grid row except the last, the
        /// grid's trailing new row. Every value is followed by GetString632, including the last on
        /// a line, and each line ends with GetString290. Commas, tabs, line feeds and carriage
        /// returns become spaces, so "a,b" plus a line break plus "c" is written as "a b c"; an
        /// empty cell writes GetString0.
        /// </summary>
        private void WriteCsvRows(StreamWriter writer)
        {
            try
            {
                foreach (DataGridViewColumn column in dataGridView.Columns)
                {
                    string val = column.Name;
                    val = val.Replace(',', ' ');
                    val = val.Replace('\t', ' ');
                    val = val.Replace('\n', ' ');
                    val = val.Replace('\r', ' ');
                    writer.Write(val);
                    writer.Write(StringTable.GetString632());
                }
                writer.Write(StringTable.GetString290());
                int noOfRows = dataGridView.Rows.Count - 1;
                for (int i = 0; i < noOfRows; i++)
                {
                    int noOfCells = dataGridView.Rows[i].Cells.Count;
                    for (int j = 0; j < noOfCells; j++)
                    {
                        string val = StringTable.GetString0();
                        if (dataGridView.Rows[i].Cells[j].Value != null)
                        {
                            val = dataGridView.Rows[i].Cells[j].Value.ToString();
                            val = val.Replace(',', ' ');
                            val = val.Replace('\t', ' ');
                            val = val.Replace('\n', ' ');
                            val = val.Replace('\r', ' ');
                        }
                        writer.Write(val);
                        writer.Write(StringTable.GetString632());
                    }
                    writer.Write(StringTable.GetString290());
                }
            }
            catch
            {
            }
        }

        private void saveGridMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AppState.ym)
                    Licensing.LicenseManager.ShowBuyForm();
                if (AppState.ym)
                    SaveGridToFile();
            }
            catch (Exception cause)
            {
                MessageBox.Show(cause.Message + cause.StackTrace);
            }
        }

        /// <summary>
        /// Counts the work period down once a second. When fewer than 2 seconds remain the pause
        /// period begins and the counter reloads; 1 work minute pauses after 59 ticks, and 0
        /// minutes pauses on the first tick. The pause timer itself starts at the next element.
        /// </summary>
        private void timerWorkPeriod_Tick(object sender, EventArgs e)
        {
            workSecondsLeft--;
            if (workSecondsLeft < 2)
            {
                isPausePeriod = true;
                timerWorkPeriod.Stop();
                workSecondsLeft = workMinutes * 60;
            }
        }

        /// <summary>
        /// Counts the pause down the same way; ending it clears isPausePeriod and reloads the
        /// counter, and WaitDuringPausePeriod then restarts the work timer.
        /// </summary>
        private void timerPausePeriod_Tick(object sender, EventArgs e)
        {
            pauseSecondsLeft--;
            if (pauseSecondsLeft < 2)
            {
                isPausePeriod = false;
                timerPausePeriod.Stop();
                pauseSecondsLeft = pauseMinutes * 60;
            }
        }

        private void timerPageWait_Tick(object sender, EventArgs e)
        {
            countdownSeconds--;
            elapsedSeconds++;
        }

        /// <summary>
        /// Asks before closing unless CloseDataminerFlag is set. Yes sets the flag and stops
        /// mining; No cancels the close.
        /// </summary>
        private void MainFrmFormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseDataminerFlag)
            {
                return;
            }
            try
            {
                WindowTitlePatcher.PatchMsgBox(new string[] { parentForm.lstAlertBox.Items[11].ToString(), parentForm.lstAlertBox.Items[12].ToString() });
                if (MessageBox.Show(parentForm.lstAlertBox.Items[61].ToString(), StringTable.GetString0(), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    try
                    {
                        CloseDataminerFlag = true;
                        StopMining();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Trims ScrapData around the RegEXString text, read as a literal with its GetString98
        /// markers removed. With the marker first, the text before the literal is kept; otherwise
        /// the text from the literal on is kept. Occurrences of the literal are then removed. A
        /// pattern of the marker plus "Price:" turns "10 Price: 5" into "10 ".
        /// </summary>
        private void ApplyRegexTrim()
        {
            try
            {
                if (MainVariables.RegEXString.Length != 0)
                {
                    string scrapedText = MainVariables.ScrapData;
                    int wildcardPosition = MainVariables.RegEXString.IndexOf(StringTable.GetString98());
                    int matchPosition = scrapedText.IndexOf(MainVariables.RegEXString.Replace(StringTable.GetString98(), StringTable.GetString0()));
                    // matchPosition above 0 is needed to cut, so a literal that is absent or at
                    // the very start leaves the text uncut before the replace.
                    if (wildcardPosition == 0)
                    {
                        if (matchPosition > 0)
                            scrapedText = scrapedText.Substring(0, matchPosition);
                        scrapedText = scrapedText.Replace(MainVariables.RegEXString.Replace(StringTable.GetString98(), StringTable.GetString0()), StringTable.GetString0());
                    }
                    else
                    {
                        if (matchPosition > 0)
                            scrapedText = scrapedText.Remove(0, matchPosition);
                        scrapedText = scrapedText.Replace(MainVariables.RegEXString.Replace(StringTable.GetString98(), StringTable.GetString0()), StringTable.GetString0());
                    }
                    // A null ScrapData makes IndexOf throw, and the catch shows the message.
                    MainVariables.ScrapData = scrapedText;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// DoWork handler for backgroundWorker. When AppState.ym is false it shows its message once
        /// per run; otherwise it downloads MatchString into DestImageStoragePath, GetString205 and
        /// ImageFileName. A failed download is retried once with the URL rebuilt by ValidateURL,
        /// and a second failure is ignored.
        /// </summary>
        private void SaveImage(object sender, DoWorkEventArgs e)
        {
            if (!imageDownloadBlocked)
            {
                if (!AppState.ym)
                {
                    WindowTitlePatcher.PatchMsgBox(new string[] { parentForm.lstAlertBox.Items[10].ToString() });
                    MessageBox.Show(parentForm.lstAlertBox.Items[17].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    imageDownloadBlocked = true;
                }
                else
                {
                    try
                    {
                        using (WebClient webClient = new WebClient())
                        {
                            if (MainVariables.MatchString != StringTable.GetString0())
                            {
                                try
                                {
                                    webClient.DownloadFile(MainVariables.MatchString, DestImageStoragePath + StringTable.GetString205() + ImageFileName);
                                }
                                catch
                                {
                                    try
                                    {
                                        string absoluteUrl = ValidateURL(MainVariables.MatchString);
                                        webClient.DownloadFile(absoluteUrl, DestImageStoragePath + StringTable.GetString205() + ImageFileName);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + ex.StackTrace);
                    }
                }
            }
        }

        private void toolStripDataGridView_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            dataGridView.Focus();
            dataGridView.Select();
        }

        private void metroToolStrip_MouseMove(object sender, MouseEventArgs e)
        {
            dataGridView.Focus();
            dataGridView.Select();
        }

        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            dataGridView.Focus();
            dataGridView.Select();
        }

        /// <summary>
        /// Offers the buy form when AppState.ym is false, then checks AppState.ym again, so the
        /// save runs if that call changed it.
        /// </summary>
        private void metroToolStripSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AppState.ym)
                    Licensing.LicenseManager.ShowBuyForm();
                if (AppState.ym)
                    SaveGridToFile();
            }
            catch (Exception cause)
            {
                MessageBox.Show(cause.Message + cause.StackTrace);
            }
        }

        /// <summary>
        /// Start button handler. It rereads the save settings so changes take effect each run,
        /// picks the mode from next, starts the worker thread and pumps messages until the run
        /// ends, which keeps Pause and Stop usable. List mode waits on the thread itself; URL mode
        /// also starts the pause schedule and waits on AppState.IsBusy.
        /// </summary>
        private void btnMine_Click(object sender, EventArgs e)
        {
            if (File.Exists(MainVariables.SettingXml))
            {
                settingDoc.Load(MainVariables.SettingXml);
                XmlNodeList nodes = settingDoc.SelectNodes(StringTable.GetString129());
                foreach (XmlNode node in nodes)
                {
                    frmSettings.autoSave = Convert.ToBoolean(node[StringTable.GetString130()].InnerText);
                    autoSaveRowLimitText = node[StringTable.GetString131()].InnerText;
                    RemoteSaveStoragePath = node[StringTable.GetString132()].InnerText;
                }
            }
            if (!next)
            {
                // List mode clears the status label first; the buttons are restored by StopMining
                // at the end of MineListViewData, and the save and limit controls here.
                metroLabelDataGridViewData.Text = StringTable.GetString189();
                PrepareMining();
                Thread trd = new Thread(MineListViewData);
                trd.Start();
                while (trd.IsAlive)
                {
                    Application.DoEvents();
                }
                metroToolStripSaveAs.Enabled = true;
                metroNumericUpDownMaxRow.Enabled = true;
                metroToggleColumnAllScrape.Enabled = true;
                metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[57].ToString();
            }
            else
            {
                try
                {
                    PrepareMining();
                    StartPauseSchedule();
                    AppState.IsBusy = true;
                    mineUrlsThread = new Thread(MineDomainListData);
                    mineUrlsThread.Start();
                    // This waits until AppState.IsBusy is cleared, which OnMiningFinished or a save
                    // does.
                    while (AppState.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
                catch (Exception cause)
                {
                    MessageBox.Show(cause.Message + cause.StackTrace);
                }
            }
        }

        private void checkbox_Pause_clicked(object sender, EventArgs e)
        {
            PauseResume();
        }

        private void checkbox_Stop_clicked(object sender, EventArgs e)
        {
            StopMining();
        }

        /// <summary>
        /// The Max row control is usable only while the all-scrape box is unchecked.
        /// </summary>
        private void checkboxEnableBuffer(object sender, EventArgs e)
        {
            try
            {
                if (metroToggleColumnAllScrape.Checked == false)
                {
                    metroNumericUpDownMaxRow.Enabled = true;
                }
                else
                {
                    metroNumericUpDownMaxRow.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events: Start, Pause, Stop and Save As to their
        /// handlers, saveBackgroundWorker to SaveExcel and backgroundWorker to SaveImage. All three
        /// timers tick once a second. Max row starts at 2 with minimum 1, and the all-scrape box
        /// starts checked, so the limit is ignored until it is unchecked. Script errors in the
        /// browser are suppressed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMine));
            DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.statusStripMain = new StatusStrip();
            this.toolStripStatusLabelCaption = new ToolStripStatusLabel();
            this.metroLabelDataGridViewData = new ToolStripStatusLabel();
            this.toolStripStatusLabelSeparator1 = new ToolStripStatusLabel();
            this.toolStripStatusLabelPauseState = new ToolStripStatusLabel();
            this.toolStripStatusLabelSeparator2 = new ToolStripStatusLabel();
            this.toolStripStatusLabelSaveState = new ToolStripStatusLabel();
            this.dataGridView = new DataGridView();
            this.panelTop = new Panel();
            this.tableLayoutPanelTop = new TableLayoutPanel();
            this.panelToolStrip = new Panel();
            this.toolStripMining = new ToolStrip();
            this.metroButtonStartMining = new ToolStripButton();
            this.metroButtonPauseMining = new ToolStripButton();
            this.metroButtonStopMining = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.metroToolStripSaveAs = new ToolStripButton();
            this.panelOptions = new Panel();
            this.panelMaxRow = new Panel();
            this.metroNumericUpDownMaxRow = new NumericUpDown();
            this.panelSpacer = new Panel();
            this.panelSpacerInner = new Panel();
            this.panelScrapeAll = new Panel();
            this.metroToggleColumnAllScrape = new CheckBox();
            this.saveBackgroundWorker = new BackgroundWorker();
            this.directorySearcher = new DirectorySearcher();
            this.timerWorkPeriod = new System.Windows.Forms.Timer(this.components);
            this.timerPausePeriod = new System.Windows.Forms.Timer(this.components);
            this.timerPageWait = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new BackgroundWorker();
            this.metroGridMhtml = new WebBrowser();
            this.tableLayoutPanelMain.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            ((ISupportInitialize)this.dataGridView).BeginInit();
            this.panelTop.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            this.panelToolStrip.SuspendLayout();
            this.toolStripMining.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.panelMaxRow.SuspendLayout();
            ((ISupportInitialize)this.metroNumericUpDownMaxRow).BeginInit();
            this.panelSpacer.SuspendLayout();
            this.panelScrapeAll.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanelMain
            //
            resources.ApplyResources(this.tableLayoutPanelMain, StringTable.GetString68());
            this.tableLayoutPanelMain.Controls.Add(this.statusStripMain, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.dataGridView, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelTop, 0, 0);
            this.tableLayoutPanelMain.Name = StringTable.GetString68();
            //
            // statusStripMain
            //
            this.statusStripMain.BackColor = Color.Transparent;
            resources.ApplyResources(this.statusStripMain, StringTable.GetString112());
            this.statusStripMain.Items.AddRange(new ToolStripItem[] {
                this.toolStripStatusLabelCaption,
                this.metroLabelDataGridViewData,
                this.toolStripStatusLabelSeparator1,
                this.toolStripStatusLabelPauseState,
                this.toolStripStatusLabelSeparator2,
                this.toolStripStatusLabelSaveState});
            this.statusStripMain.Name = StringTable.GetString112();
            //
            // toolStripStatusLabelCaption
            //
            this.toolStripStatusLabelCaption.Name = StringTable.GetString206();
            resources.ApplyResources(this.toolStripStatusLabelCaption, StringTable.GetString206());
            //
            // metroLabelDataGridViewData
            //
            resources.ApplyResources(this.metroLabelDataGridViewData, StringTable.GetString207());
            this.metroLabelDataGridViewData.ForeColor = Color.Black;
            this.metroLabelDataGridViewData.Name = StringTable.GetString207();
            //
            // toolStripStatusLabelSeparator1
            //
            this.toolStripStatusLabelSeparator1.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelSeparator1.BorderStyle = Border3DStyle.Etched;
            this.toolStripStatusLabelSeparator1.Name = StringTable.GetString114();
            resources.ApplyResources(this.toolStripStatusLabelSeparator1, StringTable.GetString114());
            //
            // toolStripStatusLabelPauseState
            //
            resources.ApplyResources(this.toolStripStatusLabelPauseState, StringTable.GetString208());
            this.toolStripStatusLabelPauseState.ForeColor = Color.Black;
            this.toolStripStatusLabelPauseState.Name = StringTable.GetString208();
            //
            // toolStripStatusLabelSeparator2
            //
            this.toolStripStatusLabelSeparator2.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelSeparator2.BorderStyle = Border3DStyle.Etched;
            this.toolStripStatusLabelSeparator2.Name = StringTable.GetString209();
            resources.ApplyResources(this.toolStripStatusLabelSeparator2, StringTable.GetString209());
            //
            // toolStripStatusLabelSaveState
            //
            resources.ApplyResources(this.toolStripStatusLabelSaveState, StringTable.GetString210());
            this.toolStripStatusLabelSaveState.ForeColor = Color.Black;
            this.toolStripStatusLabelSaveState.Name = StringTable.GetString210();
            //
            // dataGridView
            //
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView, StringTable.GetString211());
            this.dataGridView.Name = StringTable.GetString211();
            rowHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = SystemColors.Control;
            rowHeadersCellStyle.Font = new Font(StringTable.GetString212(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            rowHeadersCellStyle.ForeColor = SystemColors.WindowText;
            rowHeadersCellStyle.Format = StringTable.GetString213();
            rowHeadersCellStyle.NullValue = StringTable.GetString214();
            rowHeadersCellStyle.Padding = new Padding(1);
            rowHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            //
            // panelTop
            //
            this.panelTop.Controls.Add(this.tableLayoutPanelTop);
            resources.ApplyResources(this.panelTop, StringTable.GetString38());
            this.panelTop.Name = StringTable.GetString38();
            //
            // tableLayoutPanelTop
            //
            resources.ApplyResources(this.tableLayoutPanelTop, StringTable.GetString12());
            this.tableLayoutPanelTop.Controls.Add(this.panelToolStrip, 0, 0);
            this.tableLayoutPanelTop.Controls.Add(this.panelOptions, 1, 0);
            this.tableLayoutPanelTop.Name = StringTable.GetString12();
            //
            // panelToolStrip
            //
            this.panelToolStrip.Controls.Add(this.toolStripMining);
            resources.ApplyResources(this.panelToolStrip, StringTable.GetString173());
            this.panelToolStrip.Name = StringTable.GetString173();
            //
            // toolStripMining
            //
            this.toolStripMining.AllowItemReorder = true;
            this.toolStripMining.BackColor = Color.Transparent;
            resources.ApplyResources(this.toolStripMining, StringTable.GetString49());
            this.toolStripMining.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripMining.Items.AddRange(new ToolStripItem[] {
                this.metroButtonStartMining,
                this.metroButtonPauseMining,
                this.metroButtonStopMining,
                this.toolStripSeparator1,
                this.metroToolStripSaveAs});
            this.toolStripMining.Name = StringTable.GetString49();
            this.toolStripMining.RenderMode = ToolStripRenderMode.Professional;
            this.toolStripMining.Stretch = true;
            //
            // metroButtonStartMining
            //
            resources.ApplyResources(this.metroButtonStartMining, StringTable.GetString215());
            this.metroButtonStartMining.Name = StringTable.GetString215();
            this.metroButtonStartMining.Click += new EventHandler(this.btnMine_Click);
            //
            // metroButtonPauseMining
            //
            resources.ApplyResources(this.metroButtonPauseMining, StringTable.GetString216());
            this.metroButtonPauseMining.Name = StringTable.GetString216();
            this.metroButtonPauseMining.Click += new EventHandler(this.checkbox_Pause_clicked);
            //
            // metroButtonStopMining
            //
            resources.ApplyResources(this.metroButtonStopMining, StringTable.GetString217());
            this.metroButtonStopMining.Name = StringTable.GetString217();
            this.metroButtonStopMining.Click += new EventHandler(this.checkbox_Stop_clicked);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = StringTable.GetString218();
            resources.ApplyResources(this.toolStripSeparator1, StringTable.GetString218());
            //
            // metroToolStripSaveAs
            //
            resources.ApplyResources(this.metroToolStripSaveAs, StringTable.GetString219());
            this.metroToolStripSaveAs.Name = StringTable.GetString219();
            this.metroToolStripSaveAs.Click += new EventHandler(this.metroToolStripSaveAs_Click);
            //
            // panelOptions
            //
            this.panelOptions.Controls.Add(this.panelMaxRow);
            this.panelOptions.Controls.Add(this.panelSpacer);
            this.panelOptions.Controls.Add(this.panelScrapeAll);
            resources.ApplyResources(this.panelOptions, StringTable.GetString220());
            this.panelOptions.Name = StringTable.GetString220();
            //
            // panelMaxRow
            //
            this.panelMaxRow.Controls.Add(this.metroNumericUpDownMaxRow);
            resources.ApplyResources(this.panelMaxRow, StringTable.GetString221());
            this.panelMaxRow.Name = StringTable.GetString221();
            //
            // metroNumericUpDownMaxRow
            //
            this.metroNumericUpDownMaxRow.BackColor = Color.White;
            resources.ApplyResources(this.metroNumericUpDownMaxRow, StringTable.GetString222());
            this.metroNumericUpDownMaxRow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.metroNumericUpDownMaxRow.Name = StringTable.GetString222();
            this.metroNumericUpDownMaxRow.ReadOnly = true;
            this.metroNumericUpDownMaxRow.Value = new decimal(new int[] { 2, 0, 0, 0 });
            //
            // panelSpacer
            //
            this.panelSpacer.Controls.Add(this.panelSpacerInner);
            resources.ApplyResources(this.panelSpacer, StringTable.GetString223());
            this.panelSpacer.Name = StringTable.GetString223();
            //
            // panelSpacerInner
            //
            resources.ApplyResources(this.panelSpacerInner, StringTable.GetString224());
            this.panelSpacerInner.Name = StringTable.GetString224();
            //
            // panelScrapeAll
            //
            this.panelScrapeAll.Controls.Add(this.metroToggleColumnAllScrape);
            resources.ApplyResources(this.panelScrapeAll, StringTable.GetString225());
            this.panelScrapeAll.Name = StringTable.GetString225();
            //
            // metroToggleColumnAllScrape
            //
            resources.ApplyResources(this.metroToggleColumnAllScrape, StringTable.GetString226());
            this.metroToggleColumnAllScrape.Checked = true;
            this.metroToggleColumnAllScrape.CheckState = CheckState.Checked;
            this.metroToggleColumnAllScrape.Name = StringTable.GetString226();
            this.metroToggleColumnAllScrape.UseVisualStyleBackColor = true;
            this.metroToggleColumnAllScrape.CheckedChanged += new EventHandler(this.checkboxEnableBuffer);
            //
            // saveBackgroundWorker
            //
            this.saveBackgroundWorker.DoWork += new DoWorkEventHandler(this.SaveExcel);
            //
            // directorySearcher
            //
            this.directorySearcher.ClientTimeout = TimeSpan.Parse(StringTable.GetString227());
            this.directorySearcher.ServerPageTimeLimit = TimeSpan.Parse(StringTable.GetString227());
            this.directorySearcher.ServerTimeLimit = TimeSpan.Parse(StringTable.GetString227());
            //
            // timerWorkPeriod
            //
            this.timerWorkPeriod.Interval = 1000;
            this.timerWorkPeriod.Tick += new EventHandler(this.timerWorkPeriod_Tick);
            //
            // timerPausePeriod
            //
            this.timerPausePeriod.Interval = 1000;
            this.timerPausePeriod.Tick += new EventHandler(this.timerPausePeriod_Tick);
            //
            // timerPageWait
            //
            this.timerPageWait.Interval = 1000;
            this.timerPageWait.Tick += new EventHandler(this.timerPageWait_Tick);
            //
            // backgroundWorker
            //
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.SaveImage);
            //
            // metroGridMhtml
            //
            resources.ApplyResources(this.metroGridMhtml, StringTable.GetString228());
            this.metroGridMhtml.Name = StringTable.GetString228();
            this.metroGridMhtml.ScriptErrorsSuppressed = true;
            this.metroGridMhtml.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.metroGridMhtml_DocumentCompleted);
            //
            // frmMine
            //
            resources.ApplyResources(this, StringTable.GetString18());
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.metroGridMhtml);
            this.Name = StringTable.GetString229();
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.MainFrmFormClosing);
            this.Load += new EventHandler(this.frmMine_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            ((ISupportInitialize)this.dataGridView).EndInit();
            this.panelTop.ResumeLayout(false);
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.panelToolStrip.ResumeLayout(false);
            this.panelToolStrip.PerformLayout();
            this.toolStripMining.ResumeLayout(false);
            this.toolStripMining.PerformLayout();
            this.panelOptions.ResumeLayout(false);
            this.panelMaxRow.ResumeLayout(false);
            ((ISupportInitialize)this.metroNumericUpDownMaxRow).EndInit();
            this.panelSpacer.ResumeLayout(false);
            this.panelScrapeAll.ResumeLayout(false);
            this.panelScrapeAll.PerformLayout();
            this.ResumeLayout(false);
        }

        private void AddGridRow()
        {
            dataGridView.Rows.Add();
        }

        /// <summary>
        /// Runs on the UI thread before each start. Both grid rows and columns are cleared, so each
        /// run builds its columns again; pause and stop flags are reset, and the image folder is
        /// cleared so image capture asks again.
        /// </summary>
        private void PreScheduledActions()
        {
            try
            {
                metroToggleColumnAllScrape.Enabled = false;
                metroNumericUpDownMaxRow.Enabled = false;
                metroToolStripSaveAs.Enabled = false;
                dataGridView.Rows.Clear();
                dataGridView.Columns.Clear();
                DestImageStoragePath = StringTable.GetString0();
                metroButtonStartMining.Enabled = false;
                metroButtonPauseMining.Enabled = true;
                metroButtonStopMining.Enabled = true;
                isScrapingPaused = false;
                stopRequested = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restores the buttons and options after a run and clears the pause flag, so a loop
        /// waiting in PausePlayCheck wakes up and sees the stop.
        /// </summary>
        private void PostScheduledActions()
        {
            try
            {
                metroButtonStartMining.Enabled = true;
                metroButtonPauseMining.Enabled = false;
                metroButtonStopMining.Enabled = false;
                isScrapingPaused = false;
                // Setting stopRequested here makes every running loop break out at its next check.
                stopRequested = true;
                metroToggleColumnAllScrape.Enabled = true;
                metroNumericUpDownMaxRow.Enabled = true;
                metroToolStripSaveAs.Enabled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Navigates to the current main URL, then records where its rows start. The start row is
        /// the grid's trailing new row: six rows give start row 5, which PostScrapedValue turns
        /// into a real row when it writes there.
        /// </summary>
        private void OnLoadActions()
        {
            try
            {
                NavigateToUrl(currentUrl);
                metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[63].ToString() + currentUrl;
                savedDataGridRowNumber = dataGridView.Rows.Count;
                if (savedDataGridRowNumber != 0)
                {
                    savedDataGridRowNumber--;
                }
                // A fresh list per main URL, so follow links gathered on one page are not visited
                // again for the next.
                MainVariables.FollowLinks = new List<List<string>>();
            }
            catch
            {
            }
        }

        private void PerformStop()
        {
            try
            {
                metroButtonStopMining.PerformClick();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread when URL mode ends. It autosaves if the threshold is reached and,
        /// when the run was not stopped, saves once more, so up to two saves can happen. Clearing
        /// AppState.IsBusy last releases the wait in btnMine_Click.
        /// </summary>
        private void OnMiningFinished()
        {
            try
            {
                int saveThreshold = 50;
                try
                {
                    saveThreshold = Convert.ToInt32(autoSaveRowLimitText);
                }
                catch
                {
                    saveThreshold = 50;
                }
                if (saveThreshold <= scrapedSinceSaveCount)
                {
                    SaveDataGridUpdate();
                    scrapedSinceSaveCount = 0;
                }
                if (stopRequested)
                {
                    metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[49].ToString();
                }
                else
                {
                    SaveDataGridUpdate();
                    metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[57].ToString();
                }
                // Pressing Stop runs StopMining, which resets the buttons and sets stopRequested.
                metroButtonStopMining.PerformClick();
                AppState.IsBusy = false;
            }
            catch
            {
                AppState.IsBusy = false;
            }
        }

        /// <summary>
        /// A document that cannot be read leaves MainVariables.DOC holding the previous page's DOM.
        /// </summary>
        private void LoadDocument()
        {
            try
            {
                MainVariables.DOC = (IHTMLDocument2)metroGridMhtml.Document.DomDocument;
            }
            catch
            {
            }
        }

        /// <summary>
        /// A failure leaves ScrapData as it was.
        /// </summary>
        private void ResolveScrapedLink()
        {
            try
            {
                MainVariables.ScrapData = ToAbsoluteUrl(MainVariables.MatchString, currentUrl);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the current ScrapData into the grid on the UI thread. GetString95, GetString96
        /// and GetString99 types write nothing. Others go through trim, URL, number and email
        /// extraction in that order, each working on the previous one's output, and a null or blank
        /// result becomes GetString195. A column name not in the grid throws and the catch drops
        /// the value.
        /// </summary>
        private void PostScrapedValue()
        {
            try
            {
                Application.DoEvents();
                PausePlayCheck();
                if (MainVariables.CaptureType != StringTable.GetString95() && MainVariables.CaptureType != StringTable.GetString96() && MainVariables.CaptureType != StringTable.GetString99())
                {
                    ApplyRegexTrim();
                    extractURL();
                    extractNumbers();
                    extractEmails();
                    if (MainVariables.ScrapData == null)
                    {
                        MainVariables.ScrapData = StringTable.GetString195();
                    }
                    else if (MainVariables.ScrapData.Trim() == StringTable.GetString0())
                    {
                        MainVariables.ScrapData = StringTable.GetString195();
                    }
                    // List mode moves to the next row after ColumnName.columnCount cells; with 3
                    // columns, every third value starts a new row.
                    if (!next)
                    {
                        dataGridView.Rows[currentRowIndex].Cells[MainVariables.ColumnName].Value = MainVariables.ScrapData;
                        dataGridView.CurrentCell = dataGridView[MainVariables.ColumnName, currentRowIndex];
                        dataGridView.Rows[currentRowIndex].HeaderCell.Value = (currentRowIndex + 1).ToString();
                        filledColumnCount++;
                        if (ColumnName.columnCount == filledColumnCount)
                        {
                            currentRowIndex++;
                            filledColumnCount = 0;
                        }
                        scrapedSinceSaveCount++;
                    }
                    else
                    {
                        // Adds rows until the target is a real row and not the trailing new row:
                        // with IndexNumber 5 and 6 rows, one row is added.
                        while (dataGridView.Rows.Count - 1 <= MainVariables.IndexNumber)
                        {
                            dataGridView.Rows.Add();
                        }
                        dataGridView.Rows[MainVariables.IndexNumber].Cells[MainVariables.ColumnName].Value = MainVariables.ScrapData;
                        dataGridView.CurrentCell = dataGridView[MainVariables.ColumnName, MainVariables.IndexNumber];
                        dataGridView.Rows[MainVariables.IndexNumber].HeaderCell.Value = (MainVariables.IndexNumber + 1).ToString();
                        // Outside follow mode each element fills the next row down the column; in
                        // follow mode every element of a page writes the same row, so the last one
                        // wins.
                        if (!MainVariables.FollowFlag)
                        {
                            MainVariables.IndexNumber++;
                        }
                        scrapedSinceSaveCount++;
                    }
                }
            }
            catch
            {
            }
        }

        private void ShowSavingStatus()
        {
            try
            {
                metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[59].ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Holds scraping on the UI thread while a scheduled pause lasts. If a pause is due it
        /// starts the pause timer, disables Pause and shows the seconds left, pumping messages
        /// until the timer ends the pause or a stop is seen. Only the call that began the pause
        /// restarts the work timer and re-enables Pause.
        /// </summary>
        private void WaitDuringPausePeriod()
        {
            try
            {
                pauseWasApplied = false;
                if (isPausePeriod)
                {
                    timerPausePeriod.Start();
                    pauseWasApplied = true;
                    toolStripStatusLabelPauseState.ForeColor = Color.DarkGreen;
                }
                while (isPausePeriod)
                {
                    metroButtonPauseMining.Enabled = false;
                    metroLabelDataGridViewData.Text = parentForm.lstAlertBox.Items[60].ToString() + pauseSecondsLeft.ToString();
                    Application.DoEvents();
                    if (stopRequested)
                    {
                        break;
                    }
                }
                if (!isPausePeriod)
                {
                    if (pauseWasApplied)
                    {
                        metroButtonPauseMining.Enabled = true;
                        timerWorkPeriod.Start();
                        toolStripStatusLabelPauseState.ForeColor = Color.Black;
                    }
                }
            }
            catch
            {
            }
        }
    }
}

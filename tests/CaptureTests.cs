/*
 * Drives the scraper's main window, toolbox, mining and settings forms by reaching their private
 * handlers and fields by name, with small mshtml test doubles making up the page. Page builds a
 * document of tables and hands it to the program through MainVariables.DOC. NewScraper and Capture
 * then replay the user's clicks and answer the forms that open, matched by type name. Much of the
 * state is static (MainVariables, frmMine.next and mine, ColumnName.columnCount), so each test
 * sets what it needs first and resets the flags it changes. Several tests wait on worker threads
 * or timers while pumping messages with Application.DoEvents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using mshtml;
using Strings;
using Xunit;
using static DataScraper.Tests.Members;

namespace DataScraper.Tests
{
    public class CaptureTests
    {
        #region mshtml test doubles
        /// <summary>
        /// Implements only the members the program reads here. Each element records its creation
        /// order in sourceIndex and adds itself to its parent's Kids, so a tree built top-down in
        /// order is numbered in document order.
        /// </summary>
        private class Element : IHTMLElement
        {
            /// <summary>
            /// Static and never reset, so the indexes keep rising across Page calls and across
            /// tests.
            /// </summary>
            private static int next;
            public List<IHTMLElement> Kids = new List<IHTMLElement>();
            public string text;
            public Element(string tag, Element parent, string text = null)
            {
                tagName = tag;
                this.text = text;
                sourceIndex = next++;
                parentElement = parent;
                if (parent != null) parent.Kids.Add(this);
            }
            /// <summary>
            /// A leaf gives its own text, and any other element joins its children's text with
            /// nothing between, so a first-table row reads r0c0r0c1.
            /// </summary>
            public string innerText { get { return text ?? string.Concat(Kids.Select(k => k.innerText)); } set { } }
            public string outerHTML { get { return "<" + tagName + ">" + innerText + "</" + tagName + ">"; } set { } }
            public IHTMLElement parentElement { get; private set; }
            public object children { get { return new Collection(Kids); } }
            public string tagName { get; private set; }
            public string className { get; set; }
            public int sourceIndex { get; private set; }
            public void click() { }
        }

        private class Collection : IHTMLElementCollection
        {
            private readonly List<IHTMLElement> items;
            public Collection(List<IHTMLElement> items) { this.items = items; }
            public int length { get { return items.Count; } set { } }
            /// <summary>
            /// The position comes from the first argument, cast to int, and index is ignored.
            /// </summary>
            public object item(object name, object index) { return items[(int)name]; }
            /// <summary>
            /// Matches the upper-cased tag name exactly against tag, so callers must pass the tag
            /// in upper case.
            /// </summary>
            public object tags(object tag) { return new Collection(items.Where(e => e.tagName.ToUpper() == (string)tag).ToList()); }
            public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        }

        private class Document : IHTMLDocument2
        {
            public IHTMLElementCollection all { get; set; }
        }

        private class Click : IHTMLEventObj
        {
            public IHTMLElement srcElement { get; set; }
        }

        /// <summary>
        /// A table of three rows (unless told) of two cells, then any further tables of rows of
        /// one cell, "r0c0" on; cells[row, column], the rows counted on through the tables.
        /// </summary>
        private static Element[,] Page(params int[] tables)
        {
            if (tables.Length == 0) tables = new[] { 3 };
            Element html = new Element("HTML", null);
            Element body = new Element("BODY", html);
            // Every row gets two slots, but rows after the first table fill only column 0 and
            // leave column 1 null.
            Element[,] cells = new Element[tables.Sum(), 2];
            Element table = null;
            for (int r = 0, t = 0; r < cells.GetLength(0); r++)
            {
                // A new table starts when r reaches the total rows of the tables already begun,
                // and t counts those tables. For Page(3, 4) that happens at r = 0 and at r = 3.
                if (r == tables.Take(t).Sum()) { table = new Element("TABLE", body); t++; }
                Element row = new Element("TR", table);
                // t is 1 only inside the first table, which is why only its rows have two cells.
                for (int c = 0; c < (t == 1 ? 2 : 1); c++) cells[r, c] = new Element("TD", row, "r" + r + "c" + c);
            }
            List<IHTMLElement> all = new List<IHTMLElement>();
            Action<Element> walk = null;
            // walk is declared first and assigned afterwards so the lambda can call itself. It
            // lists each parent before its children, starting with HTML.
            walk = e => { all.Add(e); e.Kids.ForEach(k => walk((Element)k)); };
            walk(html);
            // Each call replaces the previous document, so a test builds its page before the
            // program reads DOC.
            MainVariables.DOC = new Document { all = new Collection(all) };
            return cells;
        }
        #endregion

        /// <summary>The main window after File > New scraper, with its handle for Invoke.</summary>
        private static mainFrm NewScraper()
        {
            mainFrm main = new mainFrm();
            // Reading Handle creates the window's handle, and the variable itself is not used.
            IntPtr handle = main.Handle;
            Call(main, "newScraperToolStripButton_Click", null, EventArgs.Empty);
            return main;
        }

        /// <summary>A click on the element in capture mode, answered with the toolbox's inner-text button and the column's name.</summary>
        private static void Capture(mainFrm main, Element element, string column)
        {
            // Dialogs.Answer runs the click and handles the toolbox and then the ColumnName form
            // by type name. The buttons are pressed through BeginInvoke, so each press runs from
            // the message loop after the handler has returned.
            Dialogs.Answer(() =>
            {
                Call(main, "doc_onclick", new Click { srcElement = element });
                // doc_onclick hands the capture to m_Thread. Pumping messages until that thread
                // ends lets the forms it raises be answered, and the capture finishes before the
                // next call.
                Thread thread = Field<Thread>(main, "m_Thread");
                while (thread.IsAlive) Application.DoEvents();
            }, ("frmtoolbox", f => f.BeginInvoke(new MethodInvoker(Field<Button>(f, "btnCaptureInnerText").PerformClick))), ("ColumnName", f => f.BeginInvoke(new MethodInvoker(() =>
            {
                Field<TextBox>(f, "nameBox").Text = column;
                Field<Button>(f, "okButton").PerformClick();
            }))));
        }

        private static string Level(string tag, int index)
        {
            // Gives one expected path step, such as Level("TD", 1) for a row's second cell.
            return tag + StringTable.GetString190() + index + StringTable.GetString247();
        }

        [Fact]
        public void BeforeNewOnlyNewIsOfferedAndAfterItCaptureWorks()
        {
            mainFrm main = new mainFrm();
            IntPtr handle = main.Handle;
            // Each name is also the failure message, so a failing assert names the item that was
            // enabled.
            Assert.All(new[] { "captureToolStripButton", "captureToolStripMenuItem", "externalLinksToolStripButton", "openConfigToolStripButton",
                "openToolStripMenuItem", "saveConfigToolStripButton", "mineToolStripButton", "mineToolStripMenuItem" },
                name => Assert.False(Field<ToolStripItem>(main, name).Enabled, name));
            Assert.False(Field<ToolStripItem>(main, "newSessionItem").Available); // releasing a licence is for licensed users

            // New must come first, because PerformClick does nothing on a disabled item such as
            // Capture before New.
            Field<ToolStripButton>(main, "newScraperToolStripButton").PerformClick();
            Field<ToolStripButton>(main, "captureToolStripButton").PerformClick();
            // The test expects Capture to put one of MainUrls in the address box and to open the
            // split container's second panel.
            Assert.Contains(Field<ToolStripComboBox>(main, "cboMainUrl").Text, MainVariables.MainUrls);
            Assert.False(Field<SplitContainer>(main, "splitContainer").Panel2Collapsed);
        }

        [Fact]
        public void TwoCapturesGiveTwoAlignedColumnsAndTheirConfig()
        {
            mainFrm main = NewScraper();
            Element[,] cells = Page();
            // Climbs from a cell to the page's HTML element, the root of the tree.
            IHTMLElement root = cells[0, 0];
            while (root.parentElement != null) root = root.parentElement;
            Call(main, "doc_onclick", new Click { srcElement = root }); // not captured, and not left busy
            Capture(main, cells[0, 0], "A");
            MainVariables.IndexNumber = 9; // as mining between the captures leaves it (a grid row)
            Capture(main, cells[0, 1], "B");

            ListView view = main.lsv_capturedData;
            Assert.Equal(new[] { "A", "B" }, view.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            // Both columns have three values, one per row of the three-row table. B's cells sit
            // beside A's in the same rows, even though IndexNumber was set to 9.
            Assert.Equal(new[] { "r0c0 r0c1", "r1c0 r1c1", "r2c0 r2c1" },
                view.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
            // This is the expected parent path of a first-row cell: BODY, TABLE and TR steps, each
            // with index 0, joined by the GetString205 separator and ended with it. Only the TD
            // step differs between the two columns.
            string table = string.Join(StringTable.GetString205(), Level("BODY", 0), Level("TABLE", 0), Level("TR", 0)) + StringTable.GetString205();
            Assert.Equal(new[] { table + Level("TD", 0), table + Level("TD", 1) }, MainVariables.Config.Select(c => c.Xpath));
            // Both columns were taken with the toolbox's inner-text button, and the test expects
            // that button to record GetString88 as the type.
            Assert.All(MainVariables.Config, c => Assert.Equal(StringTable.GetString88(), c.Type));
        }

        [Fact]
        public void AColumnLongerThanTheFirstFillsItsOwnCellsInNewRows()
        {
            mainFrm main = NewScraper();
            // Seven rows: three two-cell rows in the first table, then four one-cell rows in a
            // second table.
            Element[,] cells = Page(3, 4);
            Capture(main, cells[0, 1], "A");
            Capture(main, cells[1, 1], "B");
            // The test expects C's row path to match all seven rows. The first three fill C's
            // cells in A and B's rows and read as both cells joined. The last four open new rows
            // in which only C's cell is filled.
            Capture(main, cells[3, 0], "C");
            // C's clicked cell is its row's only one, so the toolbox takes the row.
            Assert.Equal(new[] { "r0c0r0c1", "r1c0r1c1", "r2c0r2c1", "r3c0", "r4c0", "r5c0", "r6c0" },
                main.lsv_capturedData.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
        }

        [Fact]
        public void ToolboxCapturesTheElementItsPreviewShowsAndAsksAgainForAnEmptyName()
        {
            mainFrm main = NewScraper();
            Element[,] cells = Page();
            // The toolbox starts from whatever element the program holds as clicked.
            MainVariables.ActiveElement = cells[0, 0];
            frmtoolbox box = new frmtoolbox(main);
            Call(box, "nextElement_Click", null, EventArgs.Empty);
            Call(box, "nextElement_Click", null, EventArgs.Empty); // the sibling r0c1
            Call(box, "btxNext_Click", null, EventArgs.Empty); // up from the clicked cell to its row
            Assert.Equal("r0c0r0c1", Field<TextBox>(box, "txtPreview").Text);
            Dialogs.Answer(() => Call(box, "btnCapture_InnerText_Click", null, EventArgs.Empty), ("ColumnName", f =>
            {
                Field<TextBox>(f, "nameBox").Text = "A";
                Field<Button>(f, "okButton").PerformClick();
            }));
            // Capturing moves ActiveElement to the element shown in the preview, here the first
            // row.
            Assert.Same(cells[0, 0].parentElement, MainVariables.ActiveElement);

            // frmMine.mine and ColumnName.columnCount are static, so they are set just for this
            // check and mine is reset after it.
            frmMine.mine = true;
            ColumnName.columnCount = 0;
            // A new ColumnName has an empty name box, so the OK click answers with a message box,
            // which MessageBoxes.Answer handles.
            MessageBoxes.Answer(() => Call(new ColumnName(), "okButton_Click", null, EventArgs.Empty));
            frmMine.mine = false;
            // The empty name adds no column and leaves the last name, A, in
            // MainVariables.ColumnName.
            Assert.Equal(0, ColumnName.columnCount);
            Assert.Equal("A", MainVariables.ColumnName);
        }

        [Fact]
        public void SavedConfigurationOpensAsTheSameConfig()
        {
            mainFrm main = NewScraper();
            // The loader reads a flag as false only when it equals GetString288 (hidden), so the
            // flags here are all true.
            foreach (string name in new[] { "A", "B" })
                MainVariables.Config.Add(new ConfigurationClass { Xpath = "TD[0]" + name, Type = StringTable.GetString88(), ColumnName = name,
                    FollowLink = true, CaptureURL = true, CaptureNumber = true, CaptureEmail = true, Pages = "3", RegEXEpression = "x" + name });
            // A fresh temp path, so no earlier file is read or overwritten.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            // Saving opens a file dialog whose form holds its FileDialog in owner. The path goes
            // into that dialog's fileNameComboBox, and the accept button confirms it.
            Dialogs.Answer(() => Call(main, "saveConfigToolStripButton_Click", null, EventArgs.Empty), ("DialogForm", f =>
            {
                Field<ComboBox>(Field<object>(f, "owner"), "fileNameComboBox").Text = file;
                ((Button)f.AcceptButton).PerformClick();
            }));
            // Keeps the saved list for the comparison after reloading.
            List<ConfigurationClass> saved = MainVariables.Config;

            // RefreshVariables clears the program's state, and Page gives loadConfiguration a
            // document to work on.
            MainVariables.RefreshVariables();
            Page();
            // loadConfiguration runs on its own thread while this one pumps messages, so any work
            // it posts to the window can run.
            Thread load = new Thread(() => Call(main, "loadConfiguration"));
            load.Start();
            while (load.IsAlive) Application.DoEvents();

            // Every field is compared, including FollowNumber and NextPageMine, which keep their
            // defaults on both sides.
            Func<ConfigurationClass, string> all = c => string.Join("|", c.Xpath, c.Type, c.ColumnName, c.FollowLink, c.CaptureURL,
                c.CaptureNumber, c.CaptureEmail, c.FollowNumber, c.Pages, c.RegEXEpression, c.NextPageMine);
            // Loading records the file it came from in ConfigXml.
            Assert.Equal(file, MainVariables.ConfigXml);
            Assert.Equal(saved.Select(all), MainVariables.Config.Select(all));
            Assert.Equal(new[] { "A", "B" }, main.lsv_capturedData.Columns.Cast<ColumnHeader>().Select(c => c.Text));
        }

        [Fact]
        public void MiningWindowOpensWithTheSettingsSavedInOptions()
        {
            mainFrm main = new mainFrm();
            // A new temp path, so settings saved by other tests are not read.
            MainVariables.SettingXml = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            frmSettings settings = new frmSettings(main);
            // Each box maps to one frmMine field checked below: checkBox2 to pauseScheduleEnabled,
            // txtProxyUSR to workMinutes, txtProxyPWD to pauseMinutes, txtITAD to
            // OptionalDomainDelay and txtITP to OptionalListDelay.
            Field<CheckBox>(settings, "checkBox2").Checked = true;
            Field<TextBox>(settings, "txtProxyUSR").Text = "3";
            Field<TextBox>(settings, "txtProxyPWD").Text = "7";
            Field<TextBox>(settings, "txtITAD").Text = "20";
            Field<TextBox>(settings, "txtITP").Text = "4";
            Call(settings, "btnOk_Click", null, EventArgs.Empty);

            frmMine mine = new frmMine(main);
            Call(mine, "frmMine_Load", null, EventArgs.Empty);
            // The fields come back as ints, so the text 3 must equal the boxed number 3.
            Assert.Equal(new object[] { true, 3, 7, 20, 4 },
                new[] { "pauseScheduleEnabled", "workMinutes", "pauseMinutes", "OptionalDomainDelay", "OptionalListDelay" }.Select(n => Field<object>(mine, n)));
            // With the pause schedule on, the test expects the status label to show GetString196.
            Assert.Equal(StringTable.GetString196(), Field<ToolStripStatusLabel>(mine, "toolStripStatusLabelPauseState").Text);

            // Without the pause schedule or autosave, and the second delay left empty
            settings = new frmSettings(main);
            // A fresh form with only txtITAD filled. The test expects its 30 to carry over and the
            // empty txtITP to give 5.
            Field<TextBox>(settings, "txtITAD").Text = "30";
            Call(settings, "btnOk_Click", null, EventArgs.Empty);
            mine = new frmMine(main);
            Call(mine, "frmMine_Load", null, EventArgs.Empty);
            Assert.Equal(new object[] { 30, 5 }, new[] { "OptionalDomainDelay", "OptionalListDelay" }.Select(n => Field<object>(mine, n)));
        }

        [Fact]
        public void ScheduledRunMinesTheSchedulesPagesAndClosesByItself()
        {
            mainFrm main = NewScraper();
            MainVariables.SettingXml = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            frmSettings settings = new frmSettings(main);
            // Both delays are set to 1 to keep the waits of the run short.
            Field<TextBox>(settings, "txtITAD").Text = "1";
            Field<TextBox>(settings, "txtITP").Text = "1";
            Call(settings, "btnOk_Click", null, EventArgs.Empty);
            // Loopback addresses; the test checks only which one the run stops on.
            string[] urls = { "http://127.0.0.1/1", "http://127.0.0.1/2", "http://127.0.0.1/3" };
            MainVariables.MainUrls.AddRange(urls);
            MainVariables.Config.Add(new ConfigurationClass { Xpath = "TD[0]]", Type = StringTable.GetString88(), ColumnName = "A", RegEXEpression = "" });
            // These statics make the run a next-page run limited to ShedulePages pages, for the
            // job named by ShedularArg.
            frmMine.next = true;
            MainVariables.ShedulePages = "2";
            MainVariables.ShedularArg = "job";
            frmMine mine = null;
            try
            {
                // Any message box raised along the way is answered with its first button by tab
                // order.
                Dialogs.Answer(() => Call(main, "mineToolStripButton_Click", null, EventArgs.Empty), ("frmMine", f =>
                {
                    // Keeps the mining window for the asserts that follow its closing.
                    mine = (frmMine)f;
                    // A window that waits for Start is closed after a while, so the test fails instead of hanging.
                    System.Windows.Forms.Timer wait = new System.Windows.Forms.Timer { Interval = 30000 };
                    wait.Tick += delegate { wait.Stop(); if (!f.IsDisposed) f.Close(); };
                    wait.Start();
                }), ("MessageBoxForm", box => box.Controls.OfType<Button>().OrderBy(b => b.TabIndex).First().PerformClick()));
            }
            finally
            {
                // ShedularArg is static, so restoring GetString0 keeps later tests from running as
                // scheduled, even when this one fails.
                MainVariables.ShedularArg = StringTable.GetString0();
            }
            // With ShedulePages at 2, the test expects the run to stop at the second of the three
            // URLs and to hide its window by itself.
            Assert.Equal(urls[1], Field<string>(mine, "currentUrl"));
            Assert.False(mine.Visible);
        }

        [Fact]
        public void MinedValuesLandInTheirRows()
        {
            frmMine mine = new frmMine(new mainFrm());
            mine.Show(); // Mono's grid moves its current cell only once laid out
            DataGridView grid = Field<DataGridView>(mine, "dataGridView");
            grid.Columns.Add("A", "A");
            grid.Columns.Add("B", "B");
            // These shared statics stay fixed for every post below; only the column and the value
            // change.
            MainVariables.RegEXString = StringTable.GetString0();
            MainVariables.CaptureType = StringTable.GetString88();
            MainVariables.FollowFlag = false;
            Action<string, string> post = (column, value) =>
            {
                MainVariables.ColumnName = column;
                MainVariables.ScrapData = value;
                Call(mine, "PostScrapedValue");
            };

            // Next-page mining: from row IndexNumber on, one row per value.
            frmMine.next = true;
            // With IndexNumber 1, the first value lands in row 1 and leaves row 0 empty, and each
            // further value goes one row lower.
            MainVariables.IndexNumber = 1;
            post("B", "n1");
            post("B", "n2");
            Assert.Equal(new object[] { null, "n1", "n2" }, Enumerable.Range(0, 3).Select(r => grid.Rows[r].Cells["B"].Value));

            // List mining: a row holds one value per captured column; a stopped run's part-filled
            // row does not shift the next run.
            frmMine.next = false;
            // Two captured columns, so every two posts fill one row.
            ColumnName.columnCount = 2;
            post("A", "x");
            // The run ends after x, with only column A of a row filled.
            Call(mine, "StopMining");
            foreach (string[] cell in new[] { new[] { "A", "a0" }, new[] { "B", "b0" }, new[] { "A", "a1" }, new[] { "B", "b1" } })
                post(cell[0], cell[1]);
            // a0 and b0 fill row 0, and a1 and b1 fill row 1, so row 0 holds a0 and not x.
            Assert.Equal(new[] { "a0 b0", "a1 b1" }, Enumerable.Range(0, 2).Select(r => grid.Rows[r].Cells["A"].Value + " " + grid.Rows[r].Cells["B"].Value));
            mine.Dispose();
        }

        [Fact]
        public void MiningSavesOverAnEarlierLongerFileInBothFormats()
        {
            frmMine mine = new frmMine(new mainFrm());
            mine.Show(); // the rows are read through Invoke
            DataGridView grid = Field<DataGridView>(mine, "dataGridView");
            grid.Columns.Add("A", "A");
            grid.Rows.Add("first");
            grid.Rows.Add("second");
            // GetString203 and GetString204 are the two extensions, so SaveExcel runs once with
            // each.
            foreach (string extension in new[] { StringTable.GetString203(), StringTable.GetString204() })
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
                // The earlier content is longer than the new one and contains "earlier", so
                // finding that word afterwards would show the old file's tail was kept.
                File.WriteAllText(file, "an earlier save, longer than this one");
                // OutputFileName is private, so it is set by reflection.
                mine.GetType().GetField("OutputFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mine, file);
                Call(mine, "SaveExcel", null, null);
                string written = File.ReadAllText(file);
                Assert.Contains("first", written);
                Assert.DoesNotContain("earlier", written);
            }
            mine.Dispose();
        }

        [Fact]
        public void PauseHoldsMiningUntilPressedAgain()
        {
            frmMine mine = new frmMine(new mainFrm());
            Call(mine, "PreScheduledActions");
            ToolStripButton pause = Field<ToolStripButton>(mine, "metroButtonPauseMining");
            pause.PerformClick();
            Assert.True(Field<bool>(mine, "isScrapingPaused"));
            // A Windows Forms timer ticks on this thread, so the second press can happen only if
            // PausePlayCheck pumps messages while it waits; otherwise the test would hang.
            System.Windows.Forms.Timer press = new System.Windows.Forms.Timer { Interval = 200 };
            press.Tick += delegate { press.Stop(); pause.PerformClick(); };
            press.Start();
            Call(mine, "PausePlayCheck"); // mining's wait between values, held until the second press
            Assert.False(Field<bool>(mine, "isScrapingPaused"));
            mine.Dispose();
        }

        [Fact]
        public void NumberedLinksWithAStepStartAtTheStartNumber()
        {
            mainFrm main = NewScraper();
            // Mono's browser never completes a page, so Stop ends the wait for the first link.
            System.Windows.Forms.Timer stop = new System.Windows.Forms.Timer { Interval = 200 };
            // The timer keeps firing every 200 ms until it is disposed after the dialog returns.
            stop.Tick += delegate { Field<ToolStripButton>(main, "stopToolStripButton").PerformClick(); };
            stop.Start();
            // The answer fills the four boxes and presses btnnPage.
            Dialogs.Answer(() => Call(main, "showExternalLinks"), ("frmExternalLinks", f =>
            {
                Field<TextBox>(f, "txtstartlink").Text = "http://127.0.0.1/p";
                Field<TextBox>(f, "txtstep").Text = "3";
                Field<TextBox>(f, "txtcounter").Text = "3";
                Field<TextBox>(f, "txtCountterstep").Text = "5";
                Field<Button>(f, "btnnPage").PerformClick();
            }));
            stop.Dispose();
            // The test expects three links whose numbers start at 3 and rise by 5: 3, 8, 13.
            Assert.Equal(new[] { "http://127.0.0.1/p3", "http://127.0.0.1/p8", "http://127.0.0.1/p13" }, MainVariables.LinkList);

            // An empty step box is asked for again, and nothing is taken from the boxes.
            frmExternalLinks links = new frmExternalLinks(main);
            Field<TextBox>(links, "txtstartlink").Text = "http://127.0.0.1/q";
            Field<TextBox>(links, "txtstep").Text = "1";
            Field<TextBox>(links, "txtcounter").Text = "2";
            // txtCountterstep is left empty, so the click shows a message box, answered by
            // MessageBoxes.Answer, instead of building links.
            MessageBoxes.Answer(() => Call(links, "btnnPage_Click", null, EventArgs.Empty));
            Assert.False(Field<bool>(links, "_myallow"));
            // link1st still holds the first part's start link, not q, so nothing was read from
            // this form's boxes.
            Assert.Equal("http://127.0.0.1/p", MainVariables.link1st);
        }

        [Fact]
        public void ExportOverAnExistingFileWritesEveryCapturedRow()
        {
            mainFrm main = NewScraper();
            // One column and two rows, added straight to the list view.
            main.lsv_capturedData.Columns.Add("A");
            main.lsv_capturedData.Items.Add("first");
            main.lsv_capturedData.Items.Add("last");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + StringTable.GetString203());
            // As in the mining save test, the earlier content is longer than the export, so
            // "earlier" surviving would show that old bytes were kept.
            File.WriteAllText(file, "an earlier export, longer than this one");
            // saveFileName is private and set by reflection. exportWorker_DoWork then runs on this
            // thread rather than on a background worker.
            main.GetType().GetField("saveFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, file);
            Call(main, "exportWorker_DoWork", null, null);
            string written = File.ReadAllText(file);
            Assert.Contains("first" + StringTable.GetString632(), written);
            // The last row must be written in full with GetString632 after it, like every other
            // row.
            Assert.Contains("last" + StringTable.GetString632(), written);
            Assert.DoesNotContain("earlier", written);
        }
    }
}

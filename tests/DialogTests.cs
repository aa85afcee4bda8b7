/*
 * Exercises three user flows end to end by calling private handlers with Call and answering each
 * modal form they open through Dialogs.Answer, matched by form name. The export test checks that
 * the save-option choice sets AppState.SaveFormat and decides whether a file is written. The
 * schedule test creates a task through the scheduler form, deletes it so the scheduled run must
 * register it again, then removes it from the task list. The bookmark test stores, renames, opens
 * and removes a link. All three build real windows and share static state in AppState and
 * MainVariables.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Licensing;
using Microsoft.Win32.TaskScheduler;
using Strings;
using Xunit;
using static DataScraper.Tests.Members;

namespace DataScraper.Tests
{
    public class DialogTests
    {
        [Fact]
        public void SaveOptionChoiceDecidesTheExportWriter()
        {
            // A fresh GUID-named folder, so the single-file assertion below only sees what this
            // export writes.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            mainFrm main = new mainFrm();
            _ = main.Handle; // the export writes through Invoke
            // One column and two rows give the export something to write; the content check later
            // looks for the first row's text a1.
            main.lsv_capturedData.Columns.Add("h1");
            main.lsv_capturedData.Items.Add("a1");
            main.lsv_capturedData.Items.Add("b1");
            AppState.ym = true; // precondition: the export is reached from the licensed state
            try
            {
                // Closing the save-option form without accepting cancels the export: the format
                // stays at StringTable.GetString0() and no file appears in the folder.
                Dialogs.Answer(() => Call(main, "exportToolStripMenuItem_Click", null, EventArgs.Empty), ("saveoption", f => f.Close()));
                Assert.Equal(StringTable.GetString0(), AppState.SaveFormat);
                Assert.Empty(Directory.GetFiles(dir));

                // This time secondFormat is picked and accepted, which leads on to DialogForm;
                // each form is answered by the handler paired with its name.
                Dialogs.Answer(() => Call(main, "exportToolStripMenuItem_Click", null, EventArgs.Empty),
                    ("saveoption", f => { Field<RadioButton>(f, "secondFormat").Checked = true; ((Button)f.AcceptButton).PerformClick(); }),
                    ("DialogForm", f =>
                    {
                        // The file name box belongs to the object in the dialog's owner field, not
                        // to DialogForm itself, so the path is set there before accepting.
                        Field<ComboBox>(Field<object>(f, "owner"), "fileNameComboBox").Text = Path.Combine(dir, "out");
                        ((Button)f.AcceptButton).PerformClick();
                    }));
                // Choosing the second format switches AppState.SaveFormat and yields exactly one
                // file whose extension and line prefix come from the string table.
                Assert.Equal(StringTable.GetString201(), AppState.SaveFormat);
                string file = Assert.Single(Directory.GetFiles(dir));
                Assert.Equal(StringTable.GetString204(), Path.GetExtension(file));
                Assert.Contains(StringTable.GetString633() + "a1", File.ReadAllText(file));
            }
            finally { AppState.ym = false; }
        }

        [Fact]
        public void ScheduleIsReadByTheScheduledRunAndDeletedWithItsTask()
        {
            // The test never creates this file; only the path is compared after the scheduled run.
            string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            mainFrm main = new mainFrm();
            Tasks tasks = new Tasks(main);
            tasks.Show();
            Dialogs.Answer(() => Field<Button>(tasks, "btnNew").PerformClick(), ("scheduler", f =>
            {
                Field<TextBox>(f, "txtName").Text = "job";
                Field<TextBox>(f, "txtConfig").Text = config;
                // The trigger assertion below expects the re-registered task to start between 1439
                // and 1440 minutes after the run.
                Field<ComboBox>(f, "cmbInterval").SelectedIndex = 1;
                Field<Button>(f, "okButton").PerformClick();
            }));
            TaskFolder root = new TaskService().RootFolder;
            root.DeleteTask("job"); // from here on, the task is the one the scheduled run registers

            // The run loads through Invoke, and its closing handler ends the process in a scheduled run.
            mainFrm run = new mainFrm();
            _ = run.Handle;
            // Rebuilds a delegate to mainFrm_FormClosing bound to this instance; delegates compare
            // by target and method, so -= finds and removes the form's own handler.
            run.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), run, "mainFrm_FormClosing");
            // Setting ShedularArg makes the open-config handler act as the scheduled run of task
            // job; the finally block resets it so later tests see the normal state.
            MainVariables.ShedularArg = "job";
            try
            {
                // The outer wrapper answers any message box, and the frmMine window the run opens
                // is closed as soon as it appears.
                MessageBoxes.Answer(() => Dialogs.Answer(() => Call(run, "openConfigToolStripButton_Click", null, EventArgs.Empty), ("frmMine", f => f.Close())));
            }
            finally { MainVariables.ShedularArg = StringTable.GetString0(); }
            Assert.Equal(config, MainVariables.ConfigXml);
            Task task = root.Tasks.Single(t => t.Name == "job");
            // Trigger 0 must start one day from now within a one-minute window, and the task's
            // action carries the task name as its argument.
            Assert.InRange(task.Definition.Triggers[0].StartBoundary, DateTime.Now.AddMinutes(1439), DateTime.Now.AddMinutes(1440));
            Assert.Equal("job", task.Definition.Actions[0].Arguments);

            ListView list = Field<ListView>(tasks, "tasksExplorer");
            // Items are matched on file name without extension, so the entry for job is found
            // whatever extension the tasks folder uses.
            list.Items.Cast<ListViewItem>().Single(i => Path.GetFileNameWithoutExtension(i.Text) == "job").Selected = true;
            // Reset must delete both the task file in TasksFolderPath and the scheduler task; the
            // empty checks assume no other tasks exist in either place.
            Field<Button>(tasks, "btnResetTask").PerformClick();
            Assert.Empty(Directory.GetFiles(MainVariables.TasksFolderPath));
            Assert.Empty(root.Tasks);
            tasks.Close();
        }

        [Fact]
        public void RenamedBookmarkIsStoredOpensItsUrlAndIsRemoved()
        {
            mainFrm main = new mainFrm();
            _ = main.Handle; // the menu is updated through Invoke
            // Runs before the link is added; the later reads depend on MainVariables.linksXml.
            Call(main, "FoldersInitialization");
            Call(main, "urlHistoryAdd", "http://127.0.0.1/page", "page");
            // The newly added bookmark is the last item of the drop-down.
            ToolStripItem item = Field<ToolStripDropDownButton>(main, "bookmarksDropDownButton").DropDownItems.Cast<ToolStripItem>().Last();
            // Each menu action below is preceded by a left mouse-up on the item, the same order a
            // user's right-click menu would follow.
            Call(main, "item_MouseUp", item, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Dialogs.Answer(() => Call(main, "renameToolStripMenuItem_Click_1", null, EventArgs.Empty), ("RenameLink", f =>
            {
                ((RenameLink)f).newName.Text = "renamed";
                ((Button)f.AcceptButton).PerformClick();
            }));
            // The stored name sits between tags in the links file, hence the search for >renamed<.
            Assert.Contains(">renamed<", File.ReadAllText(MainVariables.linksXml));

            // Mono's browser never completes a page, so Stop ends the wait.
            Timer stop = new Timer { Interval = 200 };
            // Ticks are handled while item_Click waits for the page; the timer is disposed right
            // after so it fires no more.
            stop.Tick += delegate { Call(main, "stopToolStripButton_Click", null, EventArgs.Empty); };
            stop.Start();
            Call(main, "item_Click", item, EventArgs.Empty);
            stop.Dispose();
            // The bookmark's URL is still recorded as current even though loading was stopped.
            Assert.Equal("http://127.0.0.1/page", AppState.CurrentUrl);
            Call(main, "item_MouseUp", item, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Call(main, "RemoveToolStripMenuItem_Click_1", null, EventArgs.Empty);
            Assert.DoesNotContain("renamed", File.ReadAllText(MainVariables.linksXml));
        }
    }
}

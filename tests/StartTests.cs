/*
 * Starts the application the ways a user would: through Program.Start, through the private Main,
 * and through menu handlers on a fresh mainFrm. The tests check that a user with no registry key
 * lands on BuyForm, that a chosen language is stored and read again at the next start, that an
 * update check with no server shows a stored message and keeps the window, that the window's
 * message lists are filled, and that WindowTitlePatcher's captions reach the next message box.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Licensing;
using Microsoft.Win32;
using Strings;
using Xunit;
using static DataScraper.Tests.Members;

namespace DataScraper.Tests
{
    public class StartTests
    {
        [Fact]
        public void FreshUserIsSentToBuyForm()
        {
            // Removing the app subkey makes this a first start.
            Registry.CurrentUser.DeleteSubKeyTree(AppState.f, false);
            Form first = null;
            MessageBoxes.Answer(() => first = Program.Start());
            Assert.IsType<BuyForm>(first);
            Assert.False(AppState.ym);
        }

        [Fact]
        public void ChosenLanguageIsStoredAndReadAtTheNextStart()
        {
            mainFrm main = new mainFrm();
            ToolStripMenuItem option = Field<ToolStripMenuItem>(main, "languageOption2");
            int boxes = 0; // yes to the change, no to the restart
            // Buttons are ordered by tab index: the first box gets button 0 and every later box
            // button 1.
            Dialogs.Answer(option.PerformClick, ("MessageBoxForm", box =>
                box.Controls.OfType<Button>().OrderBy(b => b.TabIndex).ElementAt(boxes++ == 0 ? 0 : 1).PerformClick()));
            using (RegistryKey key = RegistryHelper.OpenAppKey())
                Assert.Equal(option.Tag, key.GetValue(StringTable.GetString294()));

            // A marker value, so the assertion proves Main reloads the culture from the registry.
            AppState.CultureName = "before the start";
            Timer end = new Timer { Interval = 100 };
            end.Tick += delegate
            {
                // Every tick closes all open forms until BuyForm has appeared; only then does the
                // timer stop and end the message loop so Main returns.
                bool started = Application.OpenForms.OfType<BuyForm>().Any();
                AppState.yp = true; // the buy form then closes without ending the process, as after its own buttons
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
                if (!started) return;
                end.Stop();
                Application.ExitThread();
            };
            end.Start();
            // Main is private and static, so it is invoked through reflection with an empty
            // argument array.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            Assert.Equal(option.Tag, AppState.CultureName);
        }

        [Fact]
        public void UpdateCheckWithoutServerShowsTheRefusalAndKeepsTheWindow()
        {
            mainFrm main = new mainFrm();
            string shown = null;
            Dialogs.Answer(() => Call(main, "checkUpdatesToolStripMenuItem_Click", null, EventArgs.Empty),
                ("MessageBoxForm", box => { shown = Field<string>(box, "msgbox_text"); box.Close(); }));
            // Entry 17 of extraAlertBox holds the text the failed update check shows.
            Assert.Equal(main.extraAlertBox.Items[17].ToString(), shown);
            Assert.False(main.IsDisposed);
        }

        [Fact]
        public void MainWindowHoldsItsMessageStore()
        {
            mainFrm main = new mainFrm();
            // These lower bounds check that both lists are already filled when the form is built.
            Assert.True(main.lstAlertBox.Items.Count > 63);
            Assert.True(main.extraAlertBox.Items.Count > 20);
        }

        [Fact]
        public void PatchedCaptionsReachTheNextMessageBox()
        {
            var shown = MessageBoxes.Answer(() =>
            {
                // The patch applies to the next message box shown, so its captions are the first
                // entry captured.
                WindowTitlePatcher.PatchMsgBox(new[] { "c1", "c2" });
                MessageBox.Show("text", "caption", MessageBoxButtons.YesNo);
            });
            Assert.Equal(new[] { "c1", "c2" }, shown[0]);
        }
    }
}

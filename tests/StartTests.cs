using System.Windows.Forms;
using Licensing;
using Microsoft.Win32;
using Xunit;

namespace DataScraper.Tests
{
    public class StartTests
    {
        [Fact]
        public void FreshUserIsSentToBuyForm()
        {
            Registry.CurrentUser.DeleteSubKeyTree(AppState.f, false);
            Form first = null;
            MessageBoxes.Answer(() => first = Program.Start());
            Assert.IsType<BuyForm>(first);
            Assert.False(AppState.ym);
        }

        [Fact]
        public void MainWindowHoldsItsMessageStore()
        {
            mainFrm main = new mainFrm();
            Assert.True(main.lstAlertBox.Items.Count > 63);
            Assert.True(main.extraAlertBox.Items.Count > 20);
        }

        [Fact]
        public void PatchedCaptionsReachTheNextMessageBox()
        {
            var shown = MessageBoxes.Answer(() =>
            {
                WindowTitlePatcher.PatchMsgBox(new[] { "c1", "c2" });
                MessageBox.Show("text", "caption", MessageBoxButtons.YesNo);
            });
            Assert.Equal(new[] { "c1", "c2" }, shown[0]);
        }
    }
}

using System.Windows.Forms;
using Licensing;
using Strings;

namespace DataScraper
{
    /// <summary>
    /// Export format choice. On closing it sets AppState.SaveFormat to GetString199 or GetString201, the
    /// two values the export callers test, or to GetString0 when closed without OK, which the
    /// callers take as "do not save".
    /// </summary>
    public partial class saveoption : Form
    {
        public saveoption()
        {
            InitializeComponent();
        }

        private void saveoption_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) AppState.SaveFormat = StringTable.GetString0();
            else if (firstFormat.Checked) AppState.SaveFormat = StringTable.GetString199();
            else AppState.SaveFormat = StringTable.GetString201();
        }
    }
}

using System;
using System.Windows.Forms;

namespace DataScraper
{
    /// <summary>
    /// Asks for a bookmark's new name. newName starts with the current name; OK returns
    /// DialogResult.OK, closing the window returns Cancel. The callers rewrite the bookmark file.
    /// </summary>
    public partial class RenameLink : Form
    {
        public RenameLink(string currentName)
        {
            InitializeComponent();
            newName.Text = currentName;
        }

        /// <summary>
        /// An empty name is refused as ColumnName refuses one: the message is shown and the dialog
        /// stays open.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(newName.Text))
            {
                mainFrm mainFrm = new mainFrm();
                WindowTitlePatcher.PatchMsgBox(new string[] { mainFrm.lstAlertBox.Items[10].ToString() });
                MessageBox.Show(mainFrm.lstAlertBox.Items[23].ToString(), mainFrm.lstAlertBox.Items[45].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mainFrm.Dispose();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

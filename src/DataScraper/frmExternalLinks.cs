/*
 * Collects crawl settings and passes them to other forms through static fields on MainVariables
 * and frmMine. The first tab takes a start link, an end link and three whole numbers; the second
 * tab takes free text, typed or loaded from a file. Each submit button checks its inputs and, on
 * failure, clears _myallow so the following FormClosing cancels the close. The three number boxes
 * share key and mouse handlers that let only digits and control keys through.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Strings;

namespace DataScraper
{
    public partial class frmExternalLinks : Form
    {

        /// <summary>
        /// While false, the next FormClosing is cancelled and the flag is set back to true, so only
        /// one close is blocked.
        /// </summary>
        bool _myallow = true;
        private readonly mainFrm _mainForm;
        string filePath;
        public frmExternalLinks(mainFrm mainForm)
        {
            _mainForm = mainForm;
            InitializeComponent();
        }

        private void btnnPage_Click(object sender, EventArgs e)
        {
            _myallow = true;
            // txtlastLink is not part of this check, so it may be passed on empty.
            if (txtstartlink.Text != StringTable.GetString0() && txtstep.Text != StringTable.GetString0() &&
                txtcounter.Text != StringTable.GetString0() && txtCountterstep.Text != StringTable.GetString0())
            {
                // Set only when the input passes, so other code sees the flag only after valid
                // values are stored.
                frmMine.next = true;

                MainVariables.link1st = txtstartlink.Text;
                MainVariables.linklast = txtlastLink.Text;
                // Convert.ToInt32 throws on a too-large value; all three boxes are checked for
                // emptiness above.
                MainVariables.linknumber = Convert.ToInt32(txtstep.Text);
                MainVariables.Counter = Convert.ToInt32(txtcounter.Text);
                MainVariables.Step = Convert.ToInt32(txtCountterstep.Text);
            }
            else
            {
                // Clearing _myallow keeps the form open after the button's DialogResult asks it to
                // close.
                WindowTitlePatcher.PatchMsgBox(new[] { _mainForm.lstAlertBox.Items[10].ToString() });
                MessageBox.Show(_mainForm.lstAlertBox.Items[26].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                _myallow = false;
            }

        }

        private void btnnpagelinks_Click(object sender, EventArgs e)
        {
            if (txtDataArea2.Text != StringTable.GetString0())
            {
                frmMine.next = true;

                // The whole text area, all lines included, goes into a single field.
                MainVariables.link1st = txtDataArea2.Text;
            }
            else
            {
                WindowTitlePatcher.PatchMsgBox(new[] { _mainForm.lstAlertBox.Items[10].ToString() });
                MessageBox.Show(_mainForm.lstAlertBox.Items[22].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                _myallow = false;
            }
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocking Insert stops Shift+Insert pasting.
            if (e.KeyCode == Keys.Insert)
            {
                e.Handled = true;
            }
        }

        private void txt_MouseDown(object sender, MouseEventArgs e)
        {
            var textBox = (TextBox)sender;
            if (e.Button == MouseButtons.Right)
            {
                // The box stays read-only only while the right button is held down.
                textBox.ReadOnly = true;
            }
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            int asciiNum = Convert.ToInt32(e.KeyChar);

            // Code 22 is refused even though Char.IsControl accepts it.
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)) || asciiNum == 22)
            {
                e.Handled = true;
            }
        }

        private void txt_MouseUp(object sender, MouseEventArgs e)
        {
            var textBox = (TextBox)sender;
            // Runs on release of any mouse button, so the box is always editable again afterwards.
            textBox.ReadOnly = false;
        }

        private void btnReadExternelFile_Click(object sender, EventArgs e)
        {
            var openFileDialog1 = new OpenFileDialog
            {
                Title = _mainForm.lstAlertBox.Items[63].ToString(),
                InitialDirectory = StringTable.GetString145(),
                FileName = filePath,
                Filter = StringTable.GetString172(),
                FilterIndex = 1,
                RestoreDirectory = true
            };
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                filePath = openFileDialog1.FileName;
                InsertTxTlist();
                Application.DoEvents();
            }
        }

        private void InsertTxTlist()
        {
            using (var sr = new StreamReader(filePath))
            {
                // Replaces, not appends to, the text already in the area.
                txtDataArea2.Text = sr.ReadToEnd();
            }
        }

        private void frmExternalLinks_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_myallow)
            {
                _myallow = true;
                // Cancelling the close lets the user fix the input without reopening the form.
                e.Cancel = true;
            }
        }
    }
}

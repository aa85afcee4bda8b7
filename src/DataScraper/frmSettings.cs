/*
 * A settings dialog that fills its controls from a settings XML file and a links XML file, lets
 * the user edit them, and on OK rewrites the settings file. Loading runs XPath queries per section
 * and copies child element texts into the autosave, proxy and ITAD/ITP controls, with a license
 * check overriding the saved autosave flag. OK checks the enabled sections for required fields,
 * then deletes the file and writes only the sections that are enabled. The two link buttons reload
 * the links file, edit the first element whose inner text matches the selected item, and save it.
 * Key and mouse handlers restrict what several text boxes accept.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Management;
using Licensing;
using Strings;
namespace DataScraper
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Main form whose lstAlertBox items supply the validation message texts; set only by the
        /// constructor that takes it.
        /// </summary>
        private readonly mainFrm _mainForm;

        public frmSettings(mainFrm mainForm)
        {
            _mainForm = mainForm;
            InitializeComponent();
        }
        /// <summary>
        /// Leaves _mainForm null, and btnOk_Click reads _mainForm.lstAlertBox when a check fails,
        /// so that path needs the other constructor.
        /// </summary>
        public frmSettings()
        {
          InitializeComponent();
        }

        /// <summary>
        /// Static, so the last value set by chkbox_autosave_Click outlives this dialog
        /// instance and is shared across instances.
        /// </summary>
        public static Boolean autoSave = false;
        /// <summary>
        /// frmSettings_Load uses this one document for both the settings file and the links file;
        /// each Load call replaces its content.
        /// </summary>
        XmlDocument xDoc = new XmlDocument();

        private void frmSettings_Load(object sender, EventArgs e)
        {
            // With no resolver, no external DTDs or entities are fetched while loading.
            xDoc.XmlResolver = null;
            if (File.Exists(MainVariables.SettingXml))
            {
                xDoc.Load(MainVariables.SettingXml);

                // Each matching node overwrites the controls, so the last one wins; with no match
                // the designer values stay. A missing child element makes xn[...] null and throws,
                // and text other than a boolean string makes Convert.ToBoolean throw.
                XmlNodeList nodes = xDoc.SelectNodes(StringTable.GetString129());              
                      
                   
                foreach (XmlNode xn in nodes)
                {
                    //Autosave
                       
                    chkbox_autosave.Checked = Convert.ToBoolean(xn[StringTable.GetString130()].InnerText);
                    // Only the folder box is synced here; the file box and browse button keep
                    // their designer state until chkbox_autosave_Click runs.
                    txtAutoSaveFolderName.Enabled = chkbox_autosave.Checked;
                    txtAutoSaveFolderName.Text= xn[StringTable.GetString131()].InnerText;
                    txtAutoSaveFileName.Text = xn[StringTable.GetString132()].InnerText;
                }
                // Runs after the loop so the license overrides the saved flag; setting Checked
                // from code raises no Click, so chkbox_autosave_Click does not run.
                if(AppState.professional == false)
                {
                    chkbox_autosave.Checked = false;
                }
                //Proxy
                nodes = xDoc.SelectNodes(StringTable.GetString133());
                foreach (XmlNode xn in nodes)
                {
                    // Same child name as the autosave flag, matching the writer. Setting Checked
                    // from code raises CheckedChanged only when the value changes, which then
                    // enables or disables the proxy boxes.
                    checkBox2.Checked = Convert.ToBoolean(xn[StringTable.GetString130()].InnerText);
                    txtProxyUSR.Text = xn[StringTable.GetString134()].InnerText;
                    txtProxyPWD.Text = xn[StringTable.GetString135()].InnerText;
                }
                nodes = xDoc.SelectNodes(StringTable.GetString136());
                foreach (XmlNode xn in nodes)
                {
                    txtITAD.Text = xn[StringTable.GetString137()].InnerText;
                    txtITP.Text = xn[StringTable.GetString138()].InnerText;

                }
            }
            //Bookmark
            if (File.Exists(MainVariables.linksXml))
            {
                // Read even when the settings file is absent; each child of the root becomes one
                // list item, duplicates included.
                xDoc.Load(MainVariables.linksXml);

                XmlElement rooted = xDoc.DocumentElement;

                // The cast to XmlElement means a comment directly under the root would throw here.
                foreach (XmlElement data in rooted.ChildNodes)
                {
                    lsv_links.Items.Add(data.InnerText);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Checks run autosave, then proxy, then ITAD; the first failure shows the message and
            // returns without writing or closing.
            if (chkbox_autosave.Checked == true)
            {
                if (txtAutoSaveFolderName.Text == StringTable.GetString0() || txtAutoSaveFileName.Text == StringTable.GetString0())
                {
                    WindowTitlePatcher.PatchMsgBox(new string[] { _mainForm.lstAlertBox.Items[10].ToString() });
                    MessageBox.Show(_mainForm.lstAlertBox.Items[27].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if (checkBox2.Checked == true)
            {
                if (txtProxyUSR.Text == StringTable.GetString0() || txtProxyPWD.Text == StringTable.GetString0())
                {
                    WindowTitlePatcher.PatchMsgBox(new string[] { _mainForm.lstAlertBox.Items[10].ToString() });
                    MessageBox.Show(_mainForm.lstAlertBox.Items[27].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // ITP itself is never checked; the write sits in the else, so this branch needs no
            // return.
            if (txtITAD.Text == StringTable.GetString0())
            {
                WindowTitlePatcher.PatchMsgBox(new string[] { _mainForm.lstAlertBox.Items[10].ToString() });
                MessageBox.Show(_mainForm.lstAlertBox.Items[27].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The two branches differ in whether autosave and proxy sections can be written
                // and in having a try/catch.
                if (checkBox2.Checked == true || chkbox_autosave.Checked == true)
                {
                    // The file is replaced whole, so an unchecked section is dropped. Example:
                    // autosave off, proxy on gives a file with only proxy and ITAD sections, and
                    // the next load leaves autosave controls at their defaults.
                    if (File.Exists(MainVariables.SettingXml))
                    {
                        File.Delete(MainVariables.SettingXml);
                    }
                    // A null encoding makes XmlTextWriter write UTF-8.
                    XmlTextWriter writer = new XmlTextWriter(MainVariables.SettingXml, null);

                    writer.WriteStartDocument();
                    // These two nested wrapper elements must match the nesting the XPath queries
                    // in frmSettings_Load expect.
                    writer.WriteStartElement(StringTable.GetString139());
                    writer.WriteStartElement(StringTable.GetString140());

                    if (chkbox_autosave.Checked == true)
                    {
                      writer.WriteStartElement(StringTable.GetString141());

                        writer.WriteStartElement(StringTable.GetString130());
                        // Boolean.ToString gives "True" or "False", which Convert.ToBoolean in
                        // frmSettings_Load parses back.
                        writer.WriteString(chkbox_autosave.Checked.ToString());
                        writer.WriteEndElement();

                        writer.WriteStartElement(StringTable.GetString131());
                        writer.WriteString(txtAutoSaveFolderName.Text);
                        writer.WriteEndElement();

                        writer.WriteStartElement(StringTable.GetString132());
                        writer.WriteString(txtAutoSaveFileName.Text);
                        writer.WriteEndElement();

                      writer.WriteEndElement();
                    }
                    if (checkBox2.Checked == true)
                    {
                      writer.WriteStartElement(StringTable.GetString142());

                        writer.WriteStartElement(StringTable.GetString130());
                        writer.WriteString(checkBox2.Checked.ToString());
                        writer.WriteEndElement();

                        writer.WriteStartElement(StringTable.GetString134());
                        writer.WriteString(txtProxyUSR.Text);
                        writer.WriteEndElement();

                        writer.WriteStartElement(StringTable.GetString135());
                        writer.WriteString(txtProxyPWD.Text);
                        writer.WriteEndElement();

                      writer.WriteEndElement();
                    }
                    // Repeats the test at the ITAD check, so on this path it always holds.
                    if (txtITAD.Text != StringTable.GetString0())
                    {
                     writer.WriteStartElement(StringTable.GetString143());

                        writer.WriteStartElement(StringTable.GetString137());
                        writer.WriteString(txtITAD.Text);
                        writer.WriteEndElement();

                        writer.WriteStartElement(StringTable.GetString138());
                        writer.WriteString(txtITP.Text);
                        writer.WriteEndElement();

                      writer.WriteEndElement();
                    }

                    writer.WriteEndElement();

                    writer.WriteEndDocument();
                    // Closing flushes the buffered output and releases the file before the next
                    // read.
                    writer.Close();

                    // button3 sets no DialogResult, so a caller using ShowDialog sees Cancel here,
                    // just as with button2.
                    this.Close();

                }
                else
                {
                    // Errors from deleting or writing are shown and the form stays open.
                    try
                    {
                        if (File.Exists(MainVariables.SettingXml))
                        {
                            File.Delete(MainVariables.SettingXml);
                        }
                        XmlTextWriter writer = new XmlTextWriter(MainVariables.SettingXml, null);

                        writer.WriteStartDocument();
                        writer.WriteStartElement(StringTable.GetString139());
                        writer.WriteStartElement(StringTable.GetString140());

                        // As in the branch above, ITP is written even when it is empty.
                        if (txtITAD.Text != StringTable.GetString0())
                        {
                            writer.WriteStartElement(StringTable.GetString143());

                            writer.WriteStartElement(StringTable.GetString137());
                            writer.WriteString(txtITAD.Text);
                            writer.WriteEndElement();

                            writer.WriteStartElement(StringTable.GetString138());
                            writer.WriteString(txtITP.Text);
                            writer.WriteEndElement();

                            writer.WriteEndElement();
                        }

                        writer.WriteEndElement();

                        writer.WriteEndDocument();
                        writer.Close();

                        this.Close();
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

        }     
       

        /// <summary>
        /// Only the file name box gets the chosen full path; that box is read-only, so this dialog
        /// is the only way to fill it.
        /// </summary>
        private void AutoSaveBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();


            ofd.Title = StringTable.GetString144();
            ofd.InitialDirectory = StringTable.GetString145();
            ofd.Filter = StringTable.GetString146();
            ofd.FilterIndex = 1;
            // Restores the working directory after the dialog closes.
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtAutoSaveFileName.Text = ofd.FileName;
            }
        }      
        /// <summary>
        /// Also fired from frmSettings_Load when the saved proxy flag changes the checkbox.
        /// </summary>
        private void chkbox_proxyrequired_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                txtProxyPWD.Enabled = true;
                txtProxyUSR.Enabled = true;
                
            }
            else
            {
                txtProxyPWD.Enabled = false;
                txtProxyUSR.Enabled = false;
               
            }
        }


        /// <summary>
        /// For each selected item the file is reloaded, the first element whose inner text equals
        /// the item text is removed and the file saved; with duplicate texts only one element goes
        /// per item.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lsv_links.SelectedItems)
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(@MainVariables.linksXml);
                XmlElement rooted = xDoc.DocumentElement;

                foreach (XmlElement data in rooted.ChildNodes)
                {
                    if (data.InnerText.Equals(item.Text))
                    {
                        rooted.RemoveChild(data);
                        break;
                    }
                }

                xDoc.Save(@MainVariables.linksXml);
                lsv_links.Items[item.Index].Remove();
            }
        }

        /// <summary>
        /// Each selected item opens its own rename dialog prefilled with its text; cancelling one
        /// skips only that item.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem selItem in lsv_links.SelectedItems)
                {
                    RenameLink renLink = new RenameLink(selItem.Text);

                    if (renLink.ShowDialog() == DialogResult.OK)
                    {
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.XmlResolver = null;
                        xDoc.Load(@MainVariables.linksXml);

                        XmlElement rooted = xDoc.DocumentElement;

                        foreach (XmlElement data in rooted.ChildNodes)
                        {
                            // Matching uses the old item text, which is why selItem.Text is
                            // updated only after the save.
                            if (data.InnerText.Equals(selItem.Text))
                            {
                                data.InnerText = renLink.newName.Text;
                                break;
                            }
                        }

                        xDoc.Save(@MainVariables.linksXml);

                        selItem.Text = renLink.newName.Text;
                        lsv_links.Refresh();
                    }

                }
            }
            catch (Exception ec)
            {
                // Shows the stack trace too, and stops renaming any remaining selected items.
                MessageBox.Show(ec.Message + ec.StackTrace);
            }
        }

        /// <summary>
        /// Swallowing Insert blocks Shift+Insert paste into these boxes.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert) e.Handled = true;
        }

        /// <summary>
        /// A right-button press makes the box read-only until textBox_MouseUp clears it; wired to
        /// the ITAD, proxy and folder boxes but not ITP.
        /// </summary>
        private void textBox_MouseDown(object sender, MouseEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;

            if (e.Button == MouseButtons.Right)
                txtBox.ReadOnly = true;
    }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            int key = Convert.ToInt32(e.KeyChar);

            // Only digits and control characters pass, and code 22 is rejected although it is a
            // control character. Example: '7' passes, 'a' is blocked, backspace (8) passes.
            if ((!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar)) || key == 22)
                e.Handled = true;
        }

        
        /// <summary>
        /// Clears ReadOnly for any button; txtAutoSaveFileName is not wired here, so its designer
        /// ReadOnly stays.
        /// </summary>
        private void textBox_MouseUp(object sender, MouseEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;   
            txtBox.ReadOnly = false;
 
        }

        /// <summary>
        /// Raised only by user clicks. Without the professional license the box is unchecked and
        /// autoSave reset, leaving enabled states as they were; otherwise the static flag and the
        /// folder box, file box and browse button follow the checkbox.
        /// </summary>
        private void chkbox_autosave_Click(object sender, EventArgs e)
        {
            if (AppState.professional == false)
            {
                MessageBox.Show(StringTable.GetString147(), StringTable.GetString148());
                chkbox_autosave.Checked = false;
                // autoSave is static, so this reset also applies to later instances of the dialog.
                autoSave = false;
                return;      
            }
            else
            {   
                if (chkbox_autosave.Checked == true)
                {
                    autoSave = true;
                    txtAutoSaveFolderName.Enabled = true;
                    txtAutoSaveFileName.Enabled = true;
                    button1.Enabled = true;
                }
                else
                {
                    autoSave = false;
                    txtAutoSaveFolderName.Enabled = false;
                    txtAutoSaveFileName.Enabled = false;
                    button1.Enabled = false;
                }
            }

        }
    }
}

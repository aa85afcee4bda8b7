using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DataScraper
{
    public class frmNext : Form
    {
        private readonly mainFrm _mainForm;

        private System.Windows.Forms.CheckBox crawlAll;
        private System.Windows.Forms.TextBox txtPages;
        private System.Windows.Forms.Label lblpages;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Panel panel1;
        private IContainer components = null;

        #region <--- Object Contructors --->
        public frmNext(mainFrm mainForm)
        {
            _mainForm = mainForm;

            InitializeComponent();
        }
        #endregion <--- Object Contructors --->

        #region <--- Method crawlAll_CheckedChanged -->
        private void crawlAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!crawlAll.Checked)
            {
                lblpages.Enabled = true;
                txtPages.Enabled = true;
            }
            else
            {
                lblpages.Enabled = false;
                txtPages.Enabled = false;
            }
        }
        #endregion <--- Method crawlAll_CheckedChanged -->

        #region <--- Code for text box _keydown blocking - Do Not Touch --->
        private void txtPages_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert) e.Handled = true;
        }
        #endregion <code for text box _keydown blocking - do not touch--->

        #region <--- Code for text box _mouseDown blocking - do not touch --->
        private void txtPages_MouseDown(object sender, MouseEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (e.Button == MouseButtons.Right) textBox.ReadOnly = true; //Prevents paste function on rightclick
        }
        #endregion <code for text box _mouseDown blocking - do not touch--->

        #region <--- Method txtpages_keypress --> allows numeric values only
        private void txtPages_KeyPress(
            Object sender, KeyPressEventArgs e)
        {
            int key = Convert.ToInt32(e.KeyChar);
            // Allows digits and control keys, but blocks ctrl+v.
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)) || key == 22)
                e.Handled = true;
        }
        #endregion <--- Method txtpages_keypress --> allows numeric values only

        #region <--- Code for text box _mouseUp  --->
        private void txtPages_MouseUp(object sender, MouseEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            textBox.ReadOnly = false;
        }
        #endregion <--- Code for text box _mouseUp  --->

        #region <--- Method ok Click --> Takes User input How many pages to scrap
        private void ok_Click(object sender, EventArgs e)
        {
            if (crawlAll.Checked)
            {
                MainVariables.ScrapPages = Strings.StringTable.GetString85();
            }
            else
            {
                try
                {
                    MainVariables.ScrapPages = Convert.ToInt16(txtPages.Text).ToString();
                }
                catch
                {
                    WindowTitlePatcher.PatchMsgBox(new string[] { _mainForm.lstAlertBox.Items[10].ToString() });
                    MessageBox.Show(_mainForm.lstAlertBox.Items[21].ToString(),
                        Strings.StringTable.GetString0(), MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
            }

            this.Close();
        }
        #endregion <--- Method ok Click -->

        #region <--- Do Not Touch [ Clean Dispose ]--->
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion <--- Do Not Touch [ Clean Dispose ]--->

        #region <--- Windows Form Designer generated code --->
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNext));
            this.crawlAll = new System.Windows.Forms.CheckBox();
            this.txtPages = new System.Windows.Forms.TextBox();
            this.lblpages = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // crawlAll
            // 
            resources.ApplyResources(this.crawlAll, Strings.StringTable.GetString86());
            this.crawlAll.Checked = true;
            this.crawlAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.crawlAll.Name = Strings.StringTable.GetString86();
            this.crawlAll.UseVisualStyleBackColor = true;
            this.crawlAll.CheckedChanged += new System.EventHandler(this.crawlAll_CheckedChanged);
            // 
            // txtPages
            // 
            resources.ApplyResources(this.txtPages, Strings.StringTable.GetString57());
            this.txtPages.Name = Strings.StringTable.GetString57();
            this.txtPages.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPages_KeyDown);
            this.txtPages.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPages_KeyPress);
            this.txtPages.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPages_MouseDown);
            this.txtPages.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPages_MouseUp);
            // 
            // lblpages
            // 
            resources.ApplyResources(this.lblpages, Strings.StringTable.GetString61());
            this.lblpages.Name = Strings.StringTable.GetString61();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, Strings.StringTable.GetString17());
            this.groupBox1.Controls.Add(this.crawlAll);
            this.groupBox1.Controls.Add(this.lblpages);
            this.groupBox1.Controls.Add(this.txtPages);
            this.groupBox1.Name = Strings.StringTable.GetString17();
            this.groupBox1.TabStop = false;
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, Strings.StringTable.GetString73());
            this.ok.Name = Strings.StringTable.GetString73();
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, Strings.StringTable.GetString38());
            this.panel1.Controls.Add(this.ok);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = Strings.StringTable.GetString38();
            // 
            // frmNext
            // 
            resources.ApplyResources(this, Strings.StringTable.GetString18());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Strings.StringTable.GetString87();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion <--- Windows Form Designer generated code --->
    }
}

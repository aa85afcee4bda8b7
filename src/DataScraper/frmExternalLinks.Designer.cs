using Strings;

namespace DataScraper
{
    partial class frmExternalLinks
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExternalLinks));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCountterstep = new System.Windows.Forms.TextBox();
            this.txtstep = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtstartlink = new System.Windows.Forms.TextBox();
            this.txtcounter = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtlastLink = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnnPage = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnReadExternelFile = new System.Windows.Forms.Button();
            this.btnnpagelinks = new System.Windows.Forms.Button();
            this.txtDataArea2 = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, StringTable.GetString68());
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Name = StringTable.GetString68();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, StringTable.GetString5());
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = StringTable.GetString5();
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, StringTable.GetString6());
            this.tabPage1.Controls.Add(this.tableLayoutPanel2);
            this.tabPage1.Name = StringTable.GetString6();
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, StringTable.GetString12());
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtstartlink, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtcounter, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtlastLink, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 4);
            this.tableLayoutPanel2.Name = StringTable.GetString12();
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, StringTable.GetString173());
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txtCountterstep);
            this.panel2.Controls.Add(this.txtstep);
            this.panel2.Name = StringTable.GetString173();
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, StringTable.GetString151());
            this.label6.Name = StringTable.GetString151();
            // 
            // txtCountterstep
            // 
            resources.ApplyResources(this.txtCountterstep, StringTable.GetString174());
            this.txtCountterstep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCountterstep.Name = StringTable.GetString174();
            this.txtCountterstep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txtCountterstep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtCountterstep.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_MouseDown);
            this.txtCountterstep.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txt_MouseUp);
            // 
            // txtstep
            // 
            resources.ApplyResources(this.txtstep, StringTable.GetString175());
            this.txtstep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtstep.Name = StringTable.GetString175();
            this.txtstep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txtstep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtstep.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_MouseDown);
            this.txtstep.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txt_MouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, StringTable.GetString64());
            this.label1.Name = StringTable.GetString64();
            // 
            // txtstartlink
            // 
            resources.ApplyResources(this.txtstartlink, StringTable.GetString176());
            this.txtstartlink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtstartlink.Name = StringTable.GetString176();
            // 
            // txtcounter
            // 
            resources.ApplyResources(this.txtcounter, StringTable.GetString177());
            this.txtcounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcounter.Name = StringTable.GetString177();
            this.txtcounter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txtcounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtcounter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_MouseDown);
            this.txtcounter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txt_MouseUp);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, StringTable.GetString61());
            this.label2.Name = StringTable.GetString61();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, StringTable.GetString62());
            this.label3.Name = StringTable.GetString62();
            // 
            // txtlastLink
            // 
            resources.ApplyResources(this.txtlastLink, StringTable.GetString178());
            this.txtlastLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtlastLink.Name = StringTable.GetString178();
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, StringTable.GetString69());
            this.label4.Name = StringTable.GetString69();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, StringTable.GetString38());
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel2.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.btnnPage);
            this.panel1.Name = StringTable.GetString38();
            // 
            // btnnPage
            // 
            resources.ApplyResources(this.btnnPage, StringTable.GetString73());
            this.btnnPage.BackColor = System.Drawing.SystemColors.Control;
            this.btnnPage.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnnPage.Name = StringTable.GetString73();
            this.btnnPage.UseVisualStyleBackColor = false;
            this.btnnPage.Click += new System.EventHandler(this.btnnPage_Click);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, StringTable.GetString66());
            this.tabPage2.Controls.Add(this.tableLayoutPanel3);
            this.tabPage2.Name = StringTable.GetString66();
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, StringTable.GetString179());
            this.tableLayoutPanel3.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.txtDataArea2, 0, 1);
            this.tableLayoutPanel3.Name = StringTable.GetString179();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, StringTable.GetString70());
            this.label5.Name = StringTable.GetString70();
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, StringTable.GetString48());
            this.tableLayoutPanel4.Controls.Add(this.btnReadExternelFile, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnnpagelinks, 1, 0);
            this.tableLayoutPanel4.Name = StringTable.GetString48();
            // 
            // btnReadExternelFile
            // 
            resources.ApplyResources(this.btnReadExternelFile, StringTable.GetString180());
            this.btnReadExternelFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnReadExternelFile.Name = StringTable.GetString180();
            this.btnReadExternelFile.UseVisualStyleBackColor = false;
            this.btnReadExternelFile.Click += new System.EventHandler(this.btnReadExternelFile_Click);
            // 
            // btnnpagelinks
            // 
            resources.ApplyResources(this.btnnpagelinks, StringTable.GetString181());
            this.btnnpagelinks.BackColor = System.Drawing.SystemColors.Control;
            this.btnnpagelinks.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnnpagelinks.Name = StringTable.GetString181();
            this.btnnpagelinks.UseVisualStyleBackColor = false;
            this.btnnpagelinks.Click += new System.EventHandler(this.btnnpagelinks_Click);
            // 
            // txtDataArea2
            // 
            resources.ApplyResources(this.txtDataArea2, StringTable.GetString182());
            this.txtDataArea2.Name = StringTable.GetString182();
            // 
            // frmExternalLinks
            // 
            resources.ApplyResources(this, StringTable.GetString18());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.GetString183();
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExternalLinks_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtstartlink;
        private System.Windows.Forms.TextBox txtcounter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtstep;
        private System.Windows.Forms.TextBox txtlastLink;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnnPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btnnpagelinks;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnReadExternelFile;
        private System.Windows.Forms.RichTextBox txtDataArea2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCountterstep;
    }
}

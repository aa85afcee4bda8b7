using Strings;

namespace DataScraper
{
    public partial class frmSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtProxyPWD = new System.Windows.Forms.TextBox();
            this.txtProxyUSR = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtITP = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtITAD = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lsv_links = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbox_autosave = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtAutoSaveFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAutoSaveFolderName = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.tabControl1.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tabControl1, StringTable.GetString5());
            this.tabControl1.Name = StringTable.GetString5();
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage1, StringTable.GetString6());
            this.tabPage1.Name = StringTable.GetString6();
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtProxyPWD);
            this.groupBox2.Controls.Add(this.txtProxyUSR);
            resources.ApplyResources(this.groupBox2, StringTable.GetString149());
            this.groupBox2.Name = StringTable.GetString149();
            this.groupBox2.TabStop = false;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, StringTable.GetString150());
            this.checkBox2.BackColor = System.Drawing.Color.White;
            this.checkBox2.Name = StringTable.GetString150();
            this.checkBox2.UseVisualStyleBackColor = false;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.chkbox_proxyrequired_CheckedChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, StringTable.GetString15());
            this.label11.Name = StringTable.GetString15();
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, StringTable.GetString62());
            this.label10.Name = StringTable.GetString62();
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, StringTable.GetString70());
            this.label13.Name = StringTable.GetString70();
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, StringTable.GetString151());
            this.label12.Name = StringTable.GetString151();
            // 
            // txtProxyPWD
            // 
            this.txtProxyPWD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtProxyPWD, StringTable.GetString152());
            this.txtProxyPWD.Name = StringTable.GetString152();
            this.txtProxyPWD.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.txtProxyPWD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox_KeyPress);
            this.txtProxyPWD.MouseDown += new System.Windows.Forms.MouseEventHandler(textBox_MouseDown);
            this.txtProxyPWD.MouseUp += new System.Windows.Forms.MouseEventHandler(textBox_MouseUp);
            // 
            // txtProxyUSR
            // 
            this.txtProxyUSR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtProxyUSR, StringTable.GetString153());
            this.txtProxyUSR.Name = StringTable.GetString153();
            this.txtProxyUSR.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.txtProxyUSR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox_KeyPress);
            this.txtProxyUSR.MouseDown += new System.Windows.Forms.MouseEventHandler(textBox_MouseDown);
            this.txtProxyUSR.MouseUp += new System.Windows.Forms.MouseEventHandler(textBox_MouseUp);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.txtITP);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtITAD);
            resources.ApplyResources(this.groupBox3, StringTable.GetString154());
            this.groupBox3.Name = StringTable.GetString154();
            this.groupBox3.TabStop = false;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, StringTable.GetString155());
            this.label20.Name = StringTable.GetString155();
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, StringTable.GetString156());
            this.label18.Name = StringTable.GetString156();
            // 
            // txtITP
            // 
            this.txtITP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtITP, StringTable.GetString157());
            this.txtITP.Name = StringTable.GetString157();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, StringTable.GetString46());
            this.label3.Name = StringTable.GetString46();
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, StringTable.GetString158());
            this.label6.Name = StringTable.GetString158();
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, StringTable.GetString16());
            this.label4.Name = StringTable.GetString16();
            // 
            // txtITAD
            // 
            this.txtITAD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtITAD, StringTable.GetString159());
            this.txtITAD.Name = StringTable.GetString159();
            this.txtITAD.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.txtITAD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox_KeyPress);
            this.txtITAD.MouseDown += new System.Windows.Forms.MouseEventHandler(textBox_MouseDown);
            this.txtITAD.MouseUp += new System.Windows.Forms.MouseEventHandler(textBox_MouseUp);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, StringTable.GetString160());
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Name = StringTable.GetString160();
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, StringTable.GetString161());
            this.button3.Name = StringTable.GetString161();
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(btnOk_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lsv_links);
            this.groupBox4.Controls.Add(this.button6);
            this.groupBox4.Controls.Add(this.button5);
            resources.ApplyResources(this.groupBox4, StringTable.GetString162());
            this.groupBox4.Name = StringTable.GetString162();
            this.groupBox4.TabStop = false;
            // 
            // lsv_links
            // 
            this.lsv_links.BackColor = System.Drawing.SystemColors.Window;
            this.lsv_links.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsv_links.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lsv_links.FullRowSelect = true;
            this.lsv_links.GridLines = true;
            resources.ApplyResources(this.lsv_links, StringTable.GetString163());
            this.lsv_links.Name = StringTable.GetString163();
            this.lsv_links.UseCompatibleStateImageBehavior = false;
            this.lsv_links.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, StringTable.GetString164());
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, StringTable.GetString165());
            this.button6.Name = StringTable.GetString165();
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(button6_Click);
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, StringTable.GetString166());
            this.button5.Name = StringTable.GetString166();
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(button5_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbox_autosave);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.txtAutoSaveFileName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtAutoSaveFolderName);
            resources.ApplyResources(this.groupBox1, StringTable.GetString17());
            this.groupBox1.Name = StringTable.GetString17();
            this.groupBox1.TabStop = false;
            // 
            // chkbox_autosave
            // 
            resources.ApplyResources(this.chkbox_autosave, StringTable.GetString167());
            this.chkbox_autosave.BackColor = System.Drawing.Color.White;
            this.chkbox_autosave.Name = StringTable.GetString167();
            this.chkbox_autosave.UseVisualStyleBackColor = false;
            this.chkbox_autosave.Click += new System.EventHandler(this.chkbox_autosave_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, StringTable.GetString168());
            this.button1.Name = StringTable.GetString168();
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(AutoSaveBrowse_Click);
            // 
            // txtAutoSaveFileName
            // 
            this.txtAutoSaveFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAutoSaveFileName, StringTable.GetString169());
            this.txtAutoSaveFileName.Name = StringTable.GetString169();
            this.txtAutoSaveFileName.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, StringTable.GetString64());
            this.label1.Name = StringTable.GetString64();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, StringTable.GetString69());
            this.label2.Name = StringTable.GetString69();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, StringTable.GetString61());
            this.label5.Name = StringTable.GetString61();
            // 
            // txtAutoSaveFolderName
            // 
            this.txtAutoSaveFolderName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAutoSaveFolderName, StringTable.GetString170());
            this.txtAutoSaveFolderName.Name = StringTable.GetString170();
            this.txtAutoSaveFolderName.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.txtAutoSaveFolderName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox_KeyPress);
            this.txtAutoSaveFolderName.MouseDown += new System.Windows.Forms.MouseEventHandler(textBox_MouseDown);
            this.txtAutoSaveFolderName.MouseUp += new System.Windows.Forms.MouseEventHandler(textBox_MouseUp);
            // 
            // frmSettings
            // 
            resources.ApplyResources(this, StringTable.GetString18());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.GetString171();
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAutoSaveFolderName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAutoSaveFileName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtProxyPWD;
        private System.Windows.Forms.TextBox txtProxyUSR;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtITP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtITAD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.ListView lsv_links;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.CheckBox chkbox_autosave;
    }
}

using StringTable = Strings.StringTable;

namespace DataScraper
{
    partial class scheduler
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnConfig = new System.Windows.Forms.Button();
            this.txtConfig = new System.Windows.Forms.TextBox();
            this.chkSaveResult = new System.Windows.Forms.CheckBox();
            this.lblPages = new System.Windows.Forms.Label();
            this.numPages = new System.Windows.Forms.NumericUpDown();
            this.lblInterval = new System.Windows.Forms.Label();
            this.cmbInterval = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPages)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 0;
            this.lblName.Text = StringTable.GetString615();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(120, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(248, 20);
            this.txtName.TabIndex = 1;
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(12, 40);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(100, 24);
            this.btnConfig.TabIndex = 2;
            this.btnConfig.Text = StringTable.GetString616();
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // txtConfig
            // 
            this.txtConfig.Location = new System.Drawing.Point(120, 42);
            this.txtConfig.Name = "txtConfig";
            this.txtConfig.Size = new System.Drawing.Size(248, 20);
            this.txtConfig.TabIndex = 3;
            // 
            // chkSaveResult
            // 
            this.chkSaveResult.AutoSize = true;
            this.chkSaveResult.Location = new System.Drawing.Point(120, 72);
            this.chkSaveResult.Name = "chkSaveResult";
            this.chkSaveResult.TabIndex = 4;
            this.chkSaveResult.Text = StringTable.GetString617();
            this.chkSaveResult.UseVisualStyleBackColor = true;
            // 
            // lblPages
            // 
            this.lblPages.AutoSize = true;
            this.lblPages.Location = new System.Drawing.Point(12, 101);
            this.lblPages.Name = "lblPages";
            this.lblPages.TabIndex = 5;
            this.lblPages.Text = StringTable.GetString618();
            // 
            // numPages
            // 
            this.numPages.Location = new System.Drawing.Point(120, 98);
            this.numPages.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPages.Name = "numPages";
            this.numPages.Size = new System.Drawing.Size(80, 20);
            this.numPages.TabIndex = 6;
            this.numPages.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(12, 129);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.TabIndex = 7;
            this.lblInterval.Text = StringTable.GetString619();
            // 
            // cmbInterval
            // 
            this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterval.Items.AddRange(new object[] {
            StringTable.GetString282(),
            StringTable.GetString283(),
            StringTable.GetString284(),
            StringTable.GetString285()});
            this.cmbInterval.Location = new System.Drawing.Point(120, 126);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new System.Drawing.Size(160, 21);
            this.cmbInterval.TabIndex = 8;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(293, 162);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 24);
            this.okButton.TabIndex = 9;
            this.okButton.Text = StringTable.GetString610();
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // scheduler
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(380, 198);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.txtConfig);
            this.Controls.Add(this.chkSaveResult);
            this.Controls.Add(this.lblPages);
            this.Controls.Add(this.numPages);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.cmbInterval);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "scheduler";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.GetString614();
            ((System.ComponentModel.ISupportInitialize)(this.numPages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.TextBox txtConfig;
        private System.Windows.Forms.CheckBox chkSaveResult;
        private System.Windows.Forms.Label lblPages;
        private System.Windows.Forms.NumericUpDown numPages;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.ComboBox cmbInterval;
        private System.Windows.Forms.Button okButton;
    }
}

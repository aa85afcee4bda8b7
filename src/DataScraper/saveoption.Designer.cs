using StringTable = Strings.StringTable;

namespace DataScraper
{
    partial class saveoption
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
            this.firstFormat = new System.Windows.Forms.RadioButton();
            this.secondFormat = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // firstFormat
            // 
            this.firstFormat.AutoSize = true;
            this.firstFormat.Checked = true;
            this.firstFormat.Location = new System.Drawing.Point(16, 14);
            this.firstFormat.Name = "firstFormat";
            this.firstFormat.TabIndex = 0;
            this.firstFormat.TabStop = true;
            this.firstFormat.Text = StringTable.GetString199();
            this.firstFormat.UseVisualStyleBackColor = true;
            // 
            // secondFormat
            // 
            this.secondFormat.AutoSize = true;
            this.secondFormat.Location = new System.Drawing.Point(16, 40);
            this.secondFormat.Name = "secondFormat";
            this.secondFormat.TabIndex = 1;
            this.secondFormat.Text = StringTable.GetString201();
            this.secondFormat.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(137, 70);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 24);
            this.okButton.TabIndex = 2;
            this.okButton.Text = StringTable.GetString610();
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // saveoption
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(224, 106);
            this.Controls.Add(this.firstFormat);
            this.Controls.Add(this.secondFormat);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "saveoption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.GetString613();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.saveoption_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton firstFormat;
        private System.Windows.Forms.RadioButton secondFormat;
        private System.Windows.Forms.Button okButton;
    }
}

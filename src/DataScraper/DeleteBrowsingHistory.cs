/*
 * A fixed tool-window dialog with two check boxes, plus Delete and Cancel buttons whose
 * DialogResult values, OK and Cancel, end the dialog when it is shown modally; text and layout
 * come from the form's resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DataScraper
{
    public class DeleteBrowsingHistory: Form
    {
        private System.Windows.Forms.Label lblmessage;
        private System.Windows.Forms.Label lblBrowsingHistory;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Public so code outside the form can read which options were ticked.
        /// </summary>
        public System.Windows.Forms.CheckBox TempFiles;
        public System.Windows.Forms.CheckBox History;
 private System.Windows.Forms.Panel panel1;
 
        private IContainer components = null;

        public DeleteBrowsingHistory()
        {
            InitializeComponent();
        }

        #region <--- Do Not Touch [ Clean Dispose ]--->
        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on explicit disposal, not from the finalizer
            // path.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteBrowsingHistory));
            this.TempFiles = new System.Windows.Forms.CheckBox();
            this.History = new System.Windows.Forms.CheckBox();
            this.lblmessage = new System.Windows.Forms.Label();
            this.lblBrowsingHistory = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TempFiles
            // 
            resources.ApplyResources(this.TempFiles, "TempFiles");
            this.TempFiles.Name = "TempFiles";
            this.TempFiles.UseVisualStyleBackColor = true;
            // 
            // History
            // 
            resources.ApplyResources(this.History, "History");
            this.History.Name = "History";
            this.History.UseVisualStyleBackColor = true;
            // 
            // lblmessage
            // 
            resources.ApplyResources(this.lblmessage, "lblmessage");
            this.lblmessage.Name = "lblmessage";
            // 
            // lblBrowsingHistory
            // 
            resources.ApplyResources(this.lblBrowsingHistory, "lblBrowsingHistory");
            this.lblBrowsingHistory.Name = "lblBrowsingHistory";
            // 
            // btnDelete
            // 
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.lblBrowsingHistory);
            this.panel1.Controls.Add(this.lblmessage);
            this.panel1.Controls.Add(this.History);
            this.panel1.Controls.Add(this.TempFiles);
            this.panel1.Name = "panel1";
            // 
            // DeleteBrowsingHistory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DeleteBrowsingHistory";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion <--- Windows Form Designer generated code --->

        private void btnDelete_Click(object sender, EventArgs e)
        {

        }
    }
}

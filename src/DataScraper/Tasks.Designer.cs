using DataScraper.Properties;
using System.ComponentModel;

namespace DataScraper
{
    partial class Tasks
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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tasks));
            this.UpperTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnResetTask = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.pnlTasksExplorer = new System.Windows.Forms.Panel();
            this.tasksExplorer = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.btnNew = new System.Windows.Forms.Button();
            this.UpperTableLayoutPanel.SuspendLayout();
            this.pnlTasksExplorer.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpperTableLayoutPanel
            // 
            resources.ApplyResources(this.UpperTableLayoutPanel, "UpperTableLayoutPanel");
            this.UpperTableLayoutPanel.Controls.Add(this.btnResetTask, 2, 1);
            this.UpperTableLayoutPanel.Controls.Add(this.btnEdit, 1, 1);
            this.UpperTableLayoutPanel.Controls.Add(this.pnlTasksExplorer, 0, 0);
            this.UpperTableLayoutPanel.Controls.Add(this.btnNew, 0, 1);
            this.UpperTableLayoutPanel.Name = "UpperTableLayoutPanel";
            // 
            // btnResetTask
            // 
            resources.ApplyResources(this.btnResetTask, "btnResetTask");
            this.btnResetTask.Name = "btnResetTask";
            this.btnResetTask.UseVisualStyleBackColor = true;
            this.btnResetTask.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // pnlTasksExplorer
            // 
            this.UpperTableLayoutPanel.SetColumnSpan(this.pnlTasksExplorer, 3);
            this.pnlTasksExplorer.Controls.Add(this.tasksExplorer);
            resources.ApplyResources(this.pnlTasksExplorer, "pnlTasksExplorer");
            this.pnlTasksExplorer.Name = "pnlTasksExplorer";
            // 
            // tasksExplorer
            // 
            this.tasksExplorer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tasksExplorer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            resources.ApplyResources(this.tasksExplorer, "tasksExplorer");
            this.tasksExplorer.GridLines = true;
            this.tasksExplorer.MultiSelect = false;
            this.tasksExplorer.Name = "tasksExplorer";
            this.tasksExplorer.UseCompatibleStateImageBehavior = false;
            this.tasksExplorer.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // Tasks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UpperTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Tasks";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Tasks_Load);
            this.UpperTableLayoutPanel.ResumeLayout(false);
            this.pnlTasksExplorer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel UpperTableLayoutPanel;
        private System.Windows.Forms.Panel pnlTasksExplorer;
        private System.Windows.Forms.ListView tasksExplorer;
        private System.Windows.Forms.Button btnResetTask;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.ColumnHeader columnHeader6;
    }
}

using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataScraper;
using Strings;

namespace DataScraper
{
	public class ColumnName : global::System.Windows.Forms.Form
	{
		public static int columnCount = 0;

		/// <summary>
		/// Required by the Windows Form Designer
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ColumnName(mainFrm mainForm)
		{
			this.mainWin = mainForm;
			this.InitializeComponent();
		}

		public ColumnName()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && this.components != null)
			{
				this.components.Dispose();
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
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DataScraper.ColumnName));
			this.nameBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.nameBox, StringTable.GetString72());
			this.nameBox.Name = StringTable.GetString72();
			this.nameBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nameBox_KeyDown);
			componentResourceManager.ApplyResources(this.okButton, StringTable.GetString73());
			this.okButton.BackColor = System.Drawing.SystemColors.Control;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Name = StringTable.GetString73();
			this.okButton.UseVisualStyleBackColor = false;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			componentResourceManager.ApplyResources(this.label2, StringTable.GetString64());
			this.label2.Name = StringTable.GetString64();
			componentResourceManager.ApplyResources(this.panel1, StringTable.GetString38());
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.okButton);
			this.panel1.Controls.Add(this.nameBox);
			this.panel1.Name = StringTable.GetString38();
			componentResourceManager.ApplyResources(this, StringTable.GetString18());
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = StringTable.GetString74();
			base.ShowInTaskbar = false;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ColumnName_FormClosing);
			base.Load += new System.EventHandler(this.ColumnName_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}
		#endregion

		private void okButton_Click(object sender, System.EventArgs e)
		{
			if(string.IsNullOrEmpty(nameBox.Text))
			{
				mainFrm mainFrm = new mainFrm();
				WindowTitlePatcher.PatchMsgBox(new string[]
				{
					mainFrm.lstAlertBox.Items[10].ToString()
				});
				MessageBox.Show(mainFrm.lstAlertBox.Items[23].ToString(), mainFrm.lstAlertBox.Items[45].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				mainFrm.Dispose();
				mainFrm = null;
				this.canClose = false;
				return;
			}
			if(frmMine.mine)
			{
				ColumnName.columnCount++;
			}
			MainVariables.ColumnName = nameBox.Text;
		}

		private void nameBox_KeyDown( object sender , KeyEventArgs e )
		{
			if(e.KeyCode != Keys.Return)
				return;

			this.okButton.PerformClick();
			e.SuppressKeyPress = true;
		}

		private readonly mainFrm mainWin;

		private bool canClose = true;

		#region Designer
		private TextBox nameBox;

		private Button okButton;

		private Label label2;

		private Panel panel1;
		#endregion

		private void ColumnName_FormClosing( object sender , FormClosingEventArgs e )
		{
			if(this.canClose)
				return;

			e.Cancel = true;
			this.canClose = true;
		}

		private void ColumnName_Load( object sender , EventArgs e )
		{
		}
	}
}

using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using DataScraper;
using Microsoft.Win32;

using Strings;


namespace DataScraper
{
	public partial class BuyForm : global::System.Windows.Forms.Form
	{
		private global::System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::DataScraper.BuyForm));
			this.buttonBuyTester = new global::System.Windows.Forms.Button();
			this.InfoTypeGrid = new global::System.Windows.Forms.ComboBox();
			this.panel1 = new global::System.Windows.Forms.Panel();
			this.ConLicnse = new global::System.Windows.Forms.Button();
			this.ConnectDemo = new global::System.Windows.Forms.Button();
			this.label9 = new global::System.Windows.Forms.Label();
			this.label10 = new global::System.Windows.Forms.Label();
			this.UserName = new global::System.Windows.Forms.TextBox();
			this.label11 = new global::System.Windows.Forms.Label();
			this.Idemail = new global::System.Windows.Forms.TextBox();
			this.label13 = new global::System.Windows.Forms.Label();
			this.label14 = new global::System.Windows.Forms.Label();
			this.Registringpg = new global::System.Windows.Forms.TabPage();
			this.tableLayoutRules = new global::System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutLicInfo = new global::System.Windows.Forms.TableLayoutPanel();
			this.toolBar = new global::System.Windows.Forms.ToolStrip();
			this.newButton = new global::System.Windows.Forms.ToolStripButton();
			this.firstSeparator = new global::System.Windows.Forms.ToolStripSeparator();
			this.reloadButton = new global::System.Windows.Forms.ToolStripButton();
			this.secondSeparator = new global::System.Windows.Forms.ToolStripSeparator();
			this.stopButton = new global::System.Windows.Forms.ToolStripButton();
			this.thirdSeparator = new global::System.Windows.Forms.ToolStripSeparator();
			this.closeButton = new global::System.Windows.Forms.ToolStripButton();
			this.messageTxtBox = new global::System.Windows.Forms.TextBox();
			this.pictureBox2 = new global::System.Windows.Forms.PictureBox();
			this.UserCode = new global::System.Windows.Forms.TextBox();
			this.Country = new global::System.Windows.Forms.TextBox();
			this.label12 = new global::System.Windows.Forms.Label();
			this.label15 = new global::System.Windows.Forms.Label();
			this.City = new global::System.Windows.Forms.TextBox();
			this.Code = new global::System.Windows.Forms.Label();
			this.LocationBox = new global::System.Windows.Forms.TextBox();
			this.statusPage = new global::System.Windows.Forms.TabPage();
			this.Idtxtmsg = new global::System.Windows.Forms.TextBox();
			this.tabControl1 = new global::System.Windows.Forms.TabControl();
			this.tableLayoutPanel3 = new global::System.Windows.Forms.TableLayoutPanel();
			this.termsLink = new global::System.Windows.Forms.LinkLabel();
			this.ContactLinkLabel = new global::System.Windows.Forms.LinkLabel();
			this.label1 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.Registringpg.SuspendLayout();
			this.tableLayoutRules.SuspendLayout();
			this.tableLayoutLicInfo.SuspendLayout();
			this.toolBar.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
			this.statusPage.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(this.buttonBuyTester, StringTable.GetString31());
			this.buttonBuyTester.ForeColor = global::System.Drawing.Color.IndianRed;
			this.buttonBuyTester.Name = StringTable.GetString31();
			this.buttonBuyTester.UseVisualStyleBackColor = true;
			this.buttonBuyTester.Click += new global::System.EventHandler(this.buttonBuyTester_Click);
			resources.ApplyResources(this.InfoTypeGrid, StringTable.GetString32());
			this.InfoTypeGrid.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.InfoTypeGrid.FormattingEnabled = true;
			this.InfoTypeGrid.Items.AddRange(new object[]
			{
				resources.GetString(StringTable.GetString33()),
				resources.GetString(StringTable.GetString34()),
				resources.GetString(StringTable.GetString35()),
				resources.GetString(StringTable.GetString36()),
				resources.GetString(StringTable.GetString37())
			});
			this.InfoTypeGrid.Name = StringTable.GetString32();
			resources.ApplyResources(this.panel1, StringTable.GetString38());
			this.panel1.BackColor = global::System.Drawing.Color.Firebrick;
			this.panel1.Name = StringTable.GetString38();
			resources.ApplyResources(this.ConLicnse, StringTable.GetString39());
			this.ConLicnse.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
			this.ConLicnse.Name = StringTable.GetString39();
			this.ConLicnse.UseVisualStyleBackColor = true;
			this.ConLicnse.Click += new global::System.EventHandler(this.ConLicnse_Click);
			resources.ApplyResources(this.ConnectDemo, StringTable.GetString40());
			this.ConnectDemo.ForeColor = global::System.Drawing.Color.IndianRed;
			this.ConnectDemo.Name = StringTable.GetString40();
			this.ConnectDemo.UseVisualStyleBackColor = true;
			this.ConnectDemo.Click += new global::System.EventHandler(this.ConnectDemo_Click);
			resources.ApplyResources(this.label9, StringTable.GetString41());
			this.label9.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
			this.label9.Name = StringTable.GetString41();
			resources.ApplyResources(this.label10, StringTable.GetString42());
			this.label10.ForeColor = global::System.Drawing.Color.DimGray;
			this.label10.Name = StringTable.GetString42();
			resources.ApplyResources(this.UserName, StringTable.GetString43());
			this.UserName.Name = StringTable.GetString43();
			resources.ApplyResources(this.label11, StringTable.GetString44());
			this.label11.ForeColor = global::System.Drawing.Color.DimGray;
			this.label11.Name = StringTable.GetString44();
			resources.ApplyResources(this.Idemail, StringTable.GetString45());
			this.Idemail.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
			this.Idemail.Name = StringTable.GetString45();
			resources.ApplyResources(this.label13, StringTable.GetString46());
			this.label13.ForeColor = global::System.Drawing.Color.DimGray;
			this.label13.Name = StringTable.GetString46();
			resources.ApplyResources(this.label14, StringTable.GetString47());
			this.label14.ForeColor = global::System.Drawing.Color.DimGray;
			this.label14.Name = StringTable.GetString47();
			resources.ApplyResources(this.Registringpg, StringTable.GetString6());
			this.Registringpg.Controls.Add(this.tableLayoutRules);
			this.Registringpg.Name = StringTable.GetString6();
			this.Registringpg.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.tableLayoutRules, StringTable.GetString12());
			this.tableLayoutRules.Controls.Add(this.tableLayoutLicInfo, 1, 0);
			this.tableLayoutRules.Controls.Add(this.pictureBox2, 0, 0);
			this.tableLayoutRules.Name = StringTable.GetString12();
			resources.ApplyResources(this.tableLayoutLicInfo, StringTable.GetString48());
			this.tableLayoutLicInfo.Controls.Add(this.toolBar, 0, 1);
			this.tableLayoutLicInfo.Controls.Add(this.messageTxtBox, 0, 0);
			this.tableLayoutLicInfo.Name = StringTable.GetString48();
			resources.ApplyResources(this.toolBar, StringTable.GetString49());
			this.toolBar.BackColor = global::System.Drawing.Color.Transparent;
			this.toolBar.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolBar.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
			{
				this.newButton,
				this.firstSeparator,
				this.reloadButton,
				this.secondSeparator,
				this.stopButton,
				this.thirdSeparator,
				this.closeButton
			});
			this.toolBar.LayoutStyle = global::System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.toolBar.Name = StringTable.GetString49();
			this.toolBar.RenderMode = global::System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolBar.Stretch = true;
			resources.ApplyResources(this.newButton, StringTable.GetString50());
			this.newButton.ForeColor = global::System.Drawing.Color.IndianRed;
			this.newButton.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
			this.newButton.Name = StringTable.GetString50();
			this.newButton.Click += new global::System.EventHandler(this.Demo_Click);
			resources.ApplyResources(this.firstSeparator, StringTable.GetString51());
			this.firstSeparator.Name = StringTable.GetString51();
			resources.ApplyResources(this.reloadButton, StringTable.GetString52());
			this.reloadButton.ForeColor = global::System.Drawing.Color.FromArgb(52, 96, 133);
			this.reloadButton.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
			this.reloadButton.Name = StringTable.GetString52();
			this.reloadButton.Click += new global::System.EventHandler(this.HaveLicAlready_Click);
			resources.ApplyResources(this.secondSeparator, StringTable.GetString53());
			this.secondSeparator.Name = StringTable.GetString53();
			resources.ApplyResources(this.stopButton, StringTable.GetString54());
			this.stopButton.ForeColor = global::System.Drawing.Color.FromArgb(52, 96, 133);
			this.stopButton.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
			this.stopButton.Name = StringTable.GetString54();
			this.stopButton.Click += new global::System.EventHandler(this.BuyNow_Click);
			resources.ApplyResources(this.thirdSeparator, StringTable.GetString55());
			this.thirdSeparator.Name = StringTable.GetString55();
			resources.ApplyResources(this.closeButton, StringTable.GetString56());
			this.closeButton.ForeColor = global::System.Drawing.Color.FromArgb(52, 96, 133);
			this.closeButton.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
			this.closeButton.Name = StringTable.GetString56();
			this.closeButton.Click += new global::System.EventHandler(this.closeButton_Click);
			resources.ApplyResources(this.messageTxtBox, StringTable.GetString57());
			this.messageTxtBox.BackColor = global::System.Drawing.Color.Azure;
			this.messageTxtBox.ForeColor = global::System.Drawing.Color.FromArgb(52, 96, 133);
			this.messageTxtBox.Name = StringTable.GetString57();
			this.messageTxtBox.ReadOnly = true;
			resources.ApplyResources(this.pictureBox2, StringTable.GetString58());
			this.pictureBox2.BackColor = global::System.Drawing.Color.Transparent;
			this.pictureBox2.Name = StringTable.GetString58();
			this.pictureBox2.TabStop = false;
			resources.ApplyResources(this.UserCode, StringTable.GetString59());
			this.UserCode.Name = StringTable.GetString59();
			resources.ApplyResources(this.Country, StringTable.GetString60());
			this.Country.Name = StringTable.GetString60();
			resources.ApplyResources(this.label12, StringTable.GetString61());
			this.label12.ForeColor = global::System.Drawing.Color.DimGray;
			this.label12.Name = StringTable.GetString61();
			resources.ApplyResources(this.label15, StringTable.GetString62());
			this.label15.ForeColor = global::System.Drawing.Color.DimGray;
			this.label15.Name = StringTable.GetString62();
			resources.ApplyResources(this.City, StringTable.GetString63());
			this.City.Name = StringTable.GetString63();
			resources.ApplyResources(this.Code, StringTable.GetString64());
			this.Code.ForeColor = global::System.Drawing.Color.DimGray;
			this.Code.Name = StringTable.GetString64();
			resources.ApplyResources(this.LocationBox, StringTable.GetString65());
			this.LocationBox.Name = StringTable.GetString65();
			resources.ApplyResources(this.statusPage, StringTable.GetString66());
			this.statusPage.Controls.Add(this.ConLicnse);
			this.statusPage.Controls.Add(this.buttonBuyTester);
			this.statusPage.Controls.Add(this.InfoTypeGrid);
			this.statusPage.Controls.Add(this.panel1);
			this.statusPage.Controls.Add(this.label9);
			this.statusPage.Controls.Add(this.label10);
			this.statusPage.Controls.Add(this.UserName);
			this.statusPage.Controls.Add(this.label11);
			this.statusPage.Controls.Add(this.Idemail);
			this.statusPage.Controls.Add(this.label13);
			this.statusPage.Controls.Add(this.UserCode);
			this.statusPage.Controls.Add(this.label14);
			this.statusPage.Controls.Add(this.Country);
			this.statusPage.Controls.Add(this.label12);
			this.statusPage.Controls.Add(this.label15);
			this.statusPage.Controls.Add(this.City);
			this.statusPage.Controls.Add(this.Code);
			this.statusPage.Controls.Add(this.Idtxtmsg);
			this.statusPage.Controls.Add(this.LocationBox);
			this.statusPage.Controls.Add(this.ConnectDemo);
			this.statusPage.Name = StringTable.GetString66();
			this.statusPage.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.Idtxtmsg, StringTable.GetString67());
			this.Idtxtmsg.Name = StringTable.GetString67();
			resources.ApplyResources(this.tabControl1, StringTable.GetString5());
			this.tabControl1.Controls.Add(this.Registringpg);
			this.tabControl1.Controls.Add(this.statusPage);
			this.tabControl1.Name = StringTable.GetString5();
			this.tabControl1.SelectedIndex = 0;
			resources.ApplyResources(this.tableLayoutPanel3, StringTable.GetString68());
			this.tableLayoutPanel3.BackColor = global::System.Drawing.Color.WhiteSmoke;
			this.tableLayoutPanel3.Controls.Add(this.termsLink, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.ContactLinkLabel, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.label2, 1, 0);
			this.tableLayoutPanel3.Name = StringTable.GetString68();
			resources.ApplyResources(this.termsLink, StringTable.GetString13());
			this.termsLink.BackColor = global::System.Drawing.Color.Azure;
			this.tableLayoutPanel3.SetColumnSpan(this.termsLink, 3);
			this.termsLink.Name = StringTable.GetString13();
			this.termsLink.TabStop = true;
			this.termsLink.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUrl_LinkClicked);
			resources.ApplyResources(this.ContactLinkLabel, StringTable.GetString14());
			this.ContactLinkLabel.Name = StringTable.GetString14();
			this.ContactLinkLabel.TabStop = true;
			this.ContactLinkLabel.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ContactLinkLabel_LinkClicked);
			resources.ApplyResources(this.label1, StringTable.GetString69());
			this.label1.BackColor = global::System.Drawing.Color.Transparent;
			this.label1.ForeColor = global::System.Drawing.Color.Black;
			this.label1.Name = StringTable.GetString69();
			resources.ApplyResources(this.label2, StringTable.GetString70());
			this.label2.BackColor = global::System.Drawing.Color.Transparent;
			this.label2.ForeColor = global::System.Drawing.Color.Black;
			this.label2.Name = StringTable.GetString70();
			resources.ApplyResources(this, StringTable.GetString18());
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.SystemColors.Control;
			base.Controls.Add(this.tabControl1);
			base.Controls.Add(this.tableLayoutPanel3);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = StringTable.GetString71();
			base.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.BuyForm_FormClosing);
			base.Load += new global::System.EventHandler(this.BuyForm_Load);
			this.Registringpg.ResumeLayout(false);
			this.tableLayoutRules.ResumeLayout(false);
			this.tableLayoutLicInfo.ResumeLayout(false);
			this.tableLayoutLicInfo.PerformLayout();
			this.toolBar.ResumeLayout(false);
			this.toolBar.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
			this.statusPage.ResumeLayout(false);
			this.statusPage.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			base.ResumeLayout(false);
		}

		private global::System.Windows.Forms.Button buttonBuyTester;

		private global::System.Windows.Forms.ComboBox InfoTypeGrid;

		private global::System.Windows.Forms.Panel panel1;

		private global::System.Windows.Forms.Button ConLicnse;

		private global::System.Windows.Forms.Button ConnectDemo;

		private global::System.Windows.Forms.Label label9;

		private global::System.Windows.Forms.Label label10;

		private global::System.Windows.Forms.TextBox UserName;

		private global::System.Windows.Forms.Label label11;

		private global::System.Windows.Forms.TextBox Idemail;

		private global::System.Windows.Forms.Label label13;

		private global::System.Windows.Forms.Label label14;

		private global::System.Windows.Forms.TabPage Registringpg;

		internal global::System.Windows.Forms.ToolStrip toolBar;

		internal global::System.Windows.Forms.ToolStripButton newButton;

		internal global::System.Windows.Forms.ToolStripSeparator firstSeparator;

		internal global::System.Windows.Forms.ToolStripButton reloadButton;

		internal global::System.Windows.Forms.ToolStripSeparator secondSeparator;

		internal global::System.Windows.Forms.ToolStripButton stopButton;

		internal global::System.Windows.Forms.ToolStripSeparator thirdSeparator;

		internal global::System.Windows.Forms.ToolStripButton closeButton;

		private global::System.Windows.Forms.TextBox messageTxtBox;

		private global::System.Windows.Forms.PictureBox pictureBox2;

		private global::System.Windows.Forms.TextBox UserCode;

		private global::System.Windows.Forms.TextBox Country;

		private global::System.Windows.Forms.Label label12;

		private global::System.Windows.Forms.Label label15;

		private global::System.Windows.Forms.TextBox City;

		private global::System.Windows.Forms.Label Code;

		private global::System.Windows.Forms.TextBox LocationBox;

		private global::System.Windows.Forms.TabPage statusPage;

		private global::System.Windows.Forms.TextBox Idtxtmsg;

		private global::System.Windows.Forms.TabControl tabControl1;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

		internal global::System.Windows.Forms.LinkLabel termsLink;

		private global::System.Windows.Forms.LinkLabel ContactLinkLabel;

		private global::System.Windows.Forms.Label label1;

		private global::System.Windows.Forms.Label label2;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutRules;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutLicInfo;
	}
}

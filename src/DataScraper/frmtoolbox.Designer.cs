namespace DataScraper
{
    partial class frmtoolbox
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmtoolbox));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCaptureInnerText = new System.Windows.Forms.Button();
            this.btnCapture_OuterHtml = new System.Windows.Forms.Button();
            this.btnCapture_Link = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnMineText = new System.Windows.Forms.Button();
            this.btnDeepHtml = new System.Windows.Forms.Button();
            this.btncapture_Image = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.txtPreview = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.menustrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nextElementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.urlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.numberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelregex = new System.Windows.Forms.Panel();
            this.btnreplace = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnreset = new System.Windows.Forms.Button();
            this.txtRegEX = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menustrip.SuspendLayout();
            this.panelregex.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPreview, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnCaptureInnerText, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCapture_OuterHtml, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCapture_Link, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnNext, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.btnMineText, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnDeepHtml, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.btncapture_Image, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnNextPage, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnCaptureInnerText
            // 
            resources.ApplyResources(this.btnCaptureInnerText, "btnCaptureInnerText");
            this.btnCaptureInnerText.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCaptureInnerText.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCaptureInnerText.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnCaptureInnerText.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCaptureInnerText.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCaptureInnerText.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnCaptureInnerText.Name = "btnCaptureInnerText";
            this.btnCaptureInnerText.UseVisualStyleBackColor = false;
            this.btnCaptureInnerText.Click += new System.EventHandler(this.btnCapture_InnerText_Click);
            // 
            // btnCapture_OuterHtml
            // 
            resources.ApplyResources(this.btnCapture_OuterHtml, "btnCapture_OuterHtml");
            this.btnCapture_OuterHtml.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCapture_OuterHtml.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCapture_OuterHtml.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnCapture_OuterHtml.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCapture_OuterHtml.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCapture_OuterHtml.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnCapture_OuterHtml.Name = "btnCapture_OuterHtml";
            this.btnCapture_OuterHtml.UseVisualStyleBackColor = false;
            this.btnCapture_OuterHtml.Click += new System.EventHandler(this.btnCapture_OuterHtml_Click);
            // 
            // btnCapture_Link
            // 
            resources.ApplyResources(this.btnCapture_Link, "btnCapture_Link");
            this.btnCapture_Link.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCapture_Link.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCapture_Link.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnCapture_Link.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCapture_Link.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCapture_Link.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnCapture_Link.Name = "btnCapture_Link";
            this.btnCapture_Link.UseVisualStyleBackColor = false;
            this.btnCapture_Link.Click += new System.EventHandler(this.btnCapture_Link_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNext.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnnext_MouseClick);
            // 
            // btnMineText
            // 
            resources.ApplyResources(this.btnMineText, "btnMineText");
            this.btnMineText.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMineText.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnMineText.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnMineText.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMineText.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMineText.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnMineText.Name = "btnMineText";
            this.btnMineText.UseVisualStyleBackColor = false;
            this.btnMineText.Click += new System.EventHandler(this.btnMineText_Click);
            // 
            // btnDeepHtml
            // 
            resources.ApplyResources(this.btnDeepHtml, "btnDeepHtml");
            this.btnDeepHtml.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeepHtml.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDeepHtml.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnDeepHtml.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeepHtml.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeepHtml.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnDeepHtml.Name = "btnDeepHtml";
            this.btnDeepHtml.UseVisualStyleBackColor = false;
            this.btnDeepHtml.Click += new System.EventHandler(this.btnDeepHtml_Click);
            // 
            // btncapture_Image
            // 
            resources.ApplyResources(this.btncapture_Image, "btncapture_Image");
            this.btncapture_Image.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btncapture_Image.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btncapture_Image.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btncapture_Image.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btncapture_Image.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btncapture_Image.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btncapture_Image.Name = "btncapture_Image";
            this.btncapture_Image.UseVisualStyleBackColor = false;
            this.btncapture_Image.Click += new System.EventHandler(this.btnCapture_Image_Click);
            // 
            // btnNextPage
            // 
            resources.ApplyResources(this.btnNextPage, "btnNextPage");
            this.btnNextPage.BackColor = System.Drawing.Color.White;
            this.btnNextPage.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNextPage.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnNextPage.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.UseVisualStyleBackColor = false;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // txtPreview
            // 
            resources.ApplyResources(this.txtPreview, "txtPreview");
            this.txtPreview.BackColor = System.Drawing.Color.White;
            this.txtPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPreview.Name = "txtPreview";
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.lblInfo});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // menustrip
            // 
            resources.ApplyResources(this.menustrip, "menustrip");
            this.menustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nextElementToolStripMenuItem,
            this.parentToolStripMenuItem,
            this.regexToolStripMenuItem,
            this.urlToolStripMenuItem,
            this.numberToolStripMenuItem,
            this.emailToolStripMenuItem});
            this.menustrip.Name = "menustrip";
            // 
            // nextElementToolStripMenuItem
            // 
            resources.ApplyResources(this.nextElementToolStripMenuItem, "nextElementToolStripMenuItem");
            this.nextElementToolStripMenuItem.Name = "nextElementToolStripMenuItem";
            this.nextElementToolStripMenuItem.Click += new System.EventHandler(this.nextElement_Click);
            // 
            // parentToolStripMenuItem
            // 
            resources.ApplyResources(this.parentToolStripMenuItem, "parentToolStripMenuItem");
            this.parentToolStripMenuItem.Name = "parentToolStripMenuItem";
            this.parentToolStripMenuItem.Click += new System.EventHandler(this.btxNext_Click);
            // 
            // regexToolStripMenuItem
            // 
            resources.ApplyResources(this.regexToolStripMenuItem, "regexToolStripMenuItem");
            this.regexToolStripMenuItem.Name = "regexToolStripMenuItem";
            this.regexToolStripMenuItem.Click += new System.EventHandler(this.btnRegEX_Click);
            // 
            // urlToolStripMenuItem
            // 
            resources.ApplyResources(this.urlToolStripMenuItem, "urlToolStripMenuItem");
            this.urlToolStripMenuItem.Name = "urlToolStripMenuItem";
            this.urlToolStripMenuItem.Click += new System.EventHandler(this.urlbtn_Click);
            // 
            // numberToolStripMenuItem
            // 
            resources.ApplyResources(this.numberToolStripMenuItem, "numberToolStripMenuItem");
            this.numberToolStripMenuItem.Name = "numberToolStripMenuItem";
            this.numberToolStripMenuItem.Click += new System.EventHandler(this.numberbtn_Click);
            // 
            // emailToolStripMenuItem
            // 
            resources.ApplyResources(this.emailToolStripMenuItem, "emailToolStripMenuItem");
            this.emailToolStripMenuItem.Name = "emailToolStripMenuItem";
            this.emailToolStripMenuItem.Click += new System.EventHandler(this.emailbtn_Click);
            // 
            // panelregex
            // 
            resources.ApplyResources(this.panelregex, "panelregex");
            this.panelregex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelregex.Controls.Add(this.btnreplace);
            this.panelregex.Controls.Add(this.label1);
            this.panelregex.Controls.Add(this.btnreset);
            this.panelregex.Controls.Add(this.txtRegEX);
            this.panelregex.Name = "panelregex";
            // 
            // btnreplace
            // 
            resources.ApplyResources(this.btnreplace, "btnreplace");
            this.btnreplace.Name = "btnreplace";
            this.btnreplace.UseVisualStyleBackColor = true;
            this.btnreplace.Click += new System.EventHandler(this.btnreplace_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnreset
            // 
            resources.ApplyResources(this.btnreset, "btnreset");
            this.btnreset.Name = "btnreset";
            this.btnreset.UseVisualStyleBackColor = true;
            this.btnreset.Click += new System.EventHandler(this.btnreset_Click);
            // 
            // txtRegEX
            // 
            resources.ApplyResources(this.txtRegEX, "txtRegEX");
            this.txtRegEX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegEX.Name = "txtRegEX";
            // 
            // frmtoolbox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelregex);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmtoolbox";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmtoolbox_FormClosing);
            this.Load += new System.EventHandler(this.frmtoolbox_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menustrip.ResumeLayout(false);
            this.panelregex.ResumeLayout(false);
            this.panelregex.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnCaptureInnerText;
        private System.Windows.Forms.Button btnCapture_OuterHtml;
        private System.Windows.Forms.Button btnCapture_Link;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnMineText;
        private System.Windows.Forms.Button btnDeepHtml;
        private System.Windows.Forms.Button btncapture_Image;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.TextBox txtPreview;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ContextMenuStrip menustrip;
        private System.Windows.Forms.ToolStripMenuItem nextElementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem regexToolStripMenuItem;
        private System.Windows.Forms.Panel panelregex;
        private System.Windows.Forms.Button btnreplace;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnreset;
        private System.Windows.Forms.TextBox txtRegEX;
        private System.Windows.Forms.ToolStripMenuItem urlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem numberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel lblInfo;
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Data.OleDb;
using System.Net.NetworkInformation;
using StringTable = Strings.StringTable;


namespace DataScraper
{
    public class SplashScreen1 : Form
    {
        /// <summary>
        /// Declared with new, so this field hides Form.CancelButton instead of setting it, and the
        /// form's own cancel-button property stays unset.
        /// </summary>
        internal new System.Windows.Forms.Button CancelButton;
        internal System.Windows.Forms.Panel InfoPanel;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.PictureBox logoPictureBox;
        internal System.Windows.Forms.TableLayoutPanel LayoutPanel;
        internal System.Windows.Forms.Panel FooterPanel;
        private System.Windows.Forms.Label lblCopyrights;
        internal System.Windows.Forms.Label ProductLabel;
        private System.Windows.Forms.PictureBox bannerPictureBox;
        private System.ComponentModel.IContainer components = null;

        public SplashScreen1()
        {
            // Must run first, because the labels assigned below are created here.
            InitializeComponent();

            // set dynamic visible values
            this.ProductLabel.Text = AssemblyProduct;
            this.lblCopyrights.Text = AssemblyCopyright + StringTable.GetString499() + AssemblyVersion.Remove(AssemblyVersion.Length - 5, 5);
            lblVer.Text = StringTable.GetString500() + AssemblyVersion;
        }
        #region Assembly Attribute Accessors

        public string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // A title equal to StringTable.GetString0() counts as absent, so the file name
                    // is used instead.
                    if (titleAttribute.Title != StringTable.GetString0())
                    {
                        return titleAttribute.Title;
                    }
                }
                // The fallback is the file name from CodeBase, without its extension.
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return StringTable.GetString0();
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return StringTable.GetString0();
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout on every container before setting properties and resumes it afterwards,
        /// so each child is positioned once, with its final sizes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen1));
            this.CancelButton = new System.Windows.Forms.Button();
            this.InfoPanel = new System.Windows.Forms.Panel();
            this.bannerPictureBox = new System.Windows.Forms.PictureBox();
            this.lblVer = new System.Windows.Forms.Label();
            this.ProductLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.FooterPanel = new System.Windows.Forms.Panel();
            this.lblCopyrights = new System.Windows.Forms.Label();
            this.InfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.LayoutPanel.SuspendLayout();
            this.FooterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(235, 0);
            this.CancelButton.Name = StringTable.GetString501();
            this.CancelButton.Size = new System.Drawing.Size(62, 24);
            this.CancelButton.TabIndex = 10;
            this.CancelButton.Text = StringTable.GetString501();
            this.CancelButton.UseVisualStyleBackColor = false;
            // 
            // InfoPanel
            // 
            this.InfoPanel.BackColor = System.Drawing.Color.Transparent;
            this.InfoPanel.Controls.Add(this.bannerPictureBox);
            this.InfoPanel.Controls.Add(this.lblVer);
            this.InfoPanel.Controls.Add(this.ProductLabel);
            this.InfoPanel.Location = new System.Drawing.Point(176, 3);
            this.InfoPanel.Name = StringTable.GetString502();
            this.InfoPanel.Size = new System.Drawing.Size(384, 192);
            this.InfoPanel.TabIndex = 69;
            // 
            // bannerPictureBox
            // 
            this.bannerPictureBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.bannerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString503())));
            this.bannerPictureBox.Location = new System.Drawing.Point(169, 0);
            this.bannerPictureBox.Name = StringTable.GetString10();
            this.bannerPictureBox.Size = new System.Drawing.Size(215, 152);
            this.bannerPictureBox.TabIndex = 49;
            this.bannerPictureBox.TabStop = false;
            // 
            // lblVer
            // 
            this.lblVer.AutoSize = true;
            this.lblVer.BackColor = System.Drawing.Color.Transparent;
            this.lblVer.Font = new System.Drawing.Font(StringTable.GetString504(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVer.ForeColor = System.Drawing.Color.IndianRed;
            this.lblVer.Location = new System.Drawing.Point(6, 29);
            this.lblVer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVer.Name = StringTable.GetString505();
            this.lblVer.Size = new System.Drawing.Size(45, 17);
            this.lblVer.TabIndex = 48;
            this.lblVer.Text = StringTable.GetString506();
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ProductLabel
            // 
            this.ProductLabel.BackColor = System.Drawing.Color.Transparent;
            this.ProductLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ProductLabel.Font = new System.Drawing.Font(StringTable.GetString504(), 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProductLabel.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
            this.ProductLabel.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ProductLabel.Location = new System.Drawing.Point(0, 152);
            this.ProductLabel.Margin = new System.Windows.Forms.Padding(3, 0, 15, 15);
            this.ProductLabel.Name = StringTable.GetString507();
            this.ProductLabel.Size = new System.Drawing.Size(384, 40);
            this.ProductLabel.TabIndex = 1;
            this.ProductLabel.UseMnemonic = false;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.logoPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString508())));
            this.logoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.logoPictureBox.Location = new System.Drawing.Point(15, 19);
            this.logoPictureBox.Margin = new System.Windows.Forms.Padding(15, 19, 3, 3);
            this.logoPictureBox.Name = StringTable.GetString58();
            this.LayoutPanel.SetRowSpan(this.logoPictureBox, 2);
            this.logoPictureBox.Size = new System.Drawing.Size(155, 224);
            this.logoPictureBox.TabIndex = 2;
            this.logoPictureBox.TabStop = false;
            // 
            // LayoutPanel
            // 
            this.LayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.LayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LayoutPanel.ColumnCount = 2;
            this.LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 173F));
            this.LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 325F));
            this.LayoutPanel.Controls.Add(this.FooterPanel, 0, 1);
            this.LayoutPanel.Controls.Add(this.logoPictureBox, 0, 0);
            this.LayoutPanel.Controls.Add(this.InfoPanel, 1, 0);
            this.LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.LayoutPanel.Name = StringTable.GetString509();
            this.LayoutPanel.RowCount = 2;
            this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 198F));
            this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.LayoutPanel.Size = new System.Drawing.Size(563, 248);
            this.LayoutPanel.TabIndex = 9;
            // 
            // FooterPanel
            // 
            this.FooterPanel.BackColor = System.Drawing.Color.Transparent;
            this.FooterPanel.Controls.Add(this.lblCopyrights);
            this.FooterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FooterPanel.Location = new System.Drawing.Point(173, 198);
            this.FooterPanel.Margin = new System.Windows.Forms.Padding(0);
            this.FooterPanel.Name = StringTable.GetString510();
            this.FooterPanel.Size = new System.Drawing.Size(390, 50);
            this.FooterPanel.TabIndex = 68;
            // 
            // lblCopyrights
            // 
            this.lblCopyrights.AutoSize = true;
            this.lblCopyrights.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyrights.Font = new System.Drawing.Font(StringTable.GetString511(), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyrights.ForeColor = System.Drawing.Color.IndianRed;
            this.lblCopyrights.Location = new System.Drawing.Point(3, 7);
            this.lblCopyrights.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCopyrights.Name = StringTable.GetString15();
            this.lblCopyrights.Size = new System.Drawing.Size(20, 15);
            this.lblCopyrights.TabIndex = 43;
            this.lblCopyrights.Text = StringTable.GetString512();
            // 
            // SplashScreen1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString513())));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(563, 248);
            this.ControlBox = false;
            this.Controls.Add(this.LayoutPanel);
            this.Controls.Add(this.CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString514())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.GetString515();
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.InfoPanel.ResumeLayout(false);
            this.InfoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.LayoutPanel.ResumeLayout(false);
            this.FooterPanel.ResumeLayout(false);
            this.FooterPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

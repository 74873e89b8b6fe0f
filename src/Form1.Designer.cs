using System.ComponentModel;
using System.Windows.Forms;

namespace FENDARIA
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip Form1MenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuItemHome;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBaseSetting;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LabelOffice;
        private PanelScroll Form1Center;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSerial;
        private System.Windows.Forms.ToolStripMenuItem MenuItem485Set;
        private System.Windows.Forms.ToolStripMenuItem MenuItem4GSet;
        private System.Windows.Forms.Panel Form1Top;
        private System.Windows.Forms.Panel Form1Bottom;
        private BufferedTableLayoutPanel ParentPanel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemHelp;
        private System.Windows.Forms.Label LabelTel;
        private System.Windows.Forms.Label ChangeLanguage;
        private System.Windows.Forms.Label OfficeText;
        private System.Windows.Forms.Label TelephoneNum;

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
            this.Form1MenuStrip = new System.Windows.Forms.MenuStrip();
            this.MenuItemHome = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBaseSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSerial = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem485Set = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem4GSet = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.Form1Center = new PanelScroll();
            this.ParentPanel = new BufferedTableLayoutPanel();
            this.Form1Bottom = new System.Windows.Forms.Panel();
            this.TelephoneNum = new System.Windows.Forms.Label();
            this.OfficeText = new System.Windows.Forms.Label();
            this.ChangeLanguage = new System.Windows.Forms.Label();
            this.LabelTel = new System.Windows.Forms.Label();
            this.LabelOffice = new System.Windows.Forms.Label();
            this.Form1Top = new System.Windows.Forms.Panel();
            this.Form1MenuStrip.SuspendLayout();
            this.Form1Center.SuspendLayout();
            this.Form1Bottom.SuspendLayout();
            this.Form1Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // Form1MenuStrip
            // 
            this.Form1MenuStrip.AutoSize = false;
            this.Form1MenuStrip.BackColor = System.Drawing.SystemColors.Highlight;
            this.Form1MenuStrip.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Form1MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemHome,
            this.MenuItemBaseSetting,
            this.MenuItemSerial,
            this.MenuItem485Set,
            this.MenuItem4GSet,
            this.MenuItemHelp});
            this.Form1MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.Form1MenuStrip.Name = "Form1MenuStrip";
            this.Form1MenuStrip.Size = new System.Drawing.Size(959, 42);
            this.Form1MenuStrip.TabIndex = 0;
            // 
            // MenuItemHome
            // 
            this.MenuItemHome.Checked = true;
            this.MenuItemHome.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemHome.ForeColor = System.Drawing.SystemColors.Window;
            this.MenuItemHome.Name = "MenuItemHome";
            this.MenuItemHome.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.MenuItemHome.Size = new System.Drawing.Size(79, 38);
            this.MenuItemHome.Text = "主菜单";
            this.MenuItemHome.Visible = false;
            // 
            // MenuItemBaseSetting
            // 
            this.MenuItemBaseSetting.ForeColor = System.Drawing.SystemColors.Window;
            this.MenuItemBaseSetting.Name = "MenuItemBaseSetting";
            this.MenuItemBaseSetting.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.MenuItemBaseSetting.Size = new System.Drawing.Size(95, 38);
            this.MenuItemBaseSetting.Text = "基本设置";
            this.MenuItemBaseSetting.Click += new System.EventHandler(this.MenuItemBaseSetting_Click);
            // 
            // MenuItemSerial
            // 
            this.MenuItemSerial.ForeColor = System.Drawing.SystemColors.Window;
            this.MenuItemSerial.Name = "MenuItemSerial";
            this.MenuItemSerial.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.MenuItemSerial.Size = new System.Drawing.Size(95, 38);
            this.MenuItemSerial.Text = "串口设置";
            this.MenuItemSerial.Click += new System.EventHandler(this.MenuItemSerial_Click);
            // 
            // MenuItem485Set
            // 
            this.MenuItem485Set.ForeColor = System.Drawing.SystemColors.Window;
            this.MenuItem485Set.Name = "MenuItem485Set";
            this.MenuItem485Set.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.MenuItem485Set.Size = new System.Drawing.Size(87, 38);
            this.MenuItem485Set.Text = "485配置";
            this.MenuItem485Set.Click += new System.EventHandler(this.D485UrlSeting_Click);
            // 
            // MenuItem4GSet
            // 
            this.MenuItem4GSet.ForeColor = System.Drawing.SystemColors.Window;
            this.MenuItem4GSet.Name = "MenuItem4GSet";
            this.MenuItem4GSet.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.MenuItem4GSet.Size = new System.Drawing.Size(79, 38);
            this.MenuItem4GSet.Text = "4G配置";
            this.MenuItem4GSet.Click += new System.EventHandler(this.D4GUrlSeting_Click);
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.ForeColor = System.Drawing.SystemColors.Window;
            this.MenuItemHelp.Name = "MenuItemHelp";
            this.MenuItemHelp.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.MenuItemHelp.Size = new System.Drawing.Size(73, 38);
            this.MenuItemHelp.Text = "帮助";
            this.MenuItemHelp.Click += new System.EventHandler(this.MenuItemHelp_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Location = new System.Drawing.Point(0, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(959, 54);
            this.label1.TabIndex = 1;
            this.label1.Text = "接地电阻监测平台";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form1Center
            // 
            this.Form1Center.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Form1Center.AutoScroll = true;
            this.Form1Center.BackColor = System.Drawing.Color.Transparent;
            this.Form1Center.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Form1Center.Controls.Add(this.ParentPanel);
            this.Form1Center.Location = new System.Drawing.Point(0, 96);
            this.Form1Center.Margin = new System.Windows.Forms.Padding(3, 3, 3, 50);
            this.Form1Center.Name = "Form1Center";
            this.Form1Center.Size = new System.Drawing.Size(959, 468);
            this.Form1Center.TabIndex = 1;
            // 
            // ParentPanel
            // 
            this.ParentPanel.AutoSize = true;
            this.ParentPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ParentPanel.BackColor = System.Drawing.Color.Transparent;
            this.ParentPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ParentPanel.ColumnCount = 7;
            this.ParentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ParentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ParentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ParentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ParentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ParentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ParentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ParentPanel.Location = new System.Drawing.Point(0, 0);
            this.ParentPanel.Name = "ParentPanel";
            this.ParentPanel.Padding = new System.Windows.Forms.Padding(40, 0, 40, 20);
            this.ParentPanel.RowCount = 2;
            this.ParentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ParentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ParentPanel.Size = new System.Drawing.Size(80, 20);
            this.ParentPanel.TabIndex = 2;
            // 
            // Form1Bottom
            // 
            this.Form1Bottom.BackColor = System.Drawing.Color.Transparent;
            this.Form1Bottom.Controls.Add(this.TelephoneNum);
            this.Form1Bottom.Controls.Add(this.OfficeText);
            this.Form1Bottom.Controls.Add(this.ChangeLanguage);
            this.Form1Bottom.Controls.Add(this.LabelTel);
            this.Form1Bottom.Controls.Add(this.LabelOffice);
            this.Form1Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Form1Bottom.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Form1Bottom.Location = new System.Drawing.Point(0, 564);
            this.Form1Bottom.Name = "Form1Bottom";
            this.Form1Bottom.Size = new System.Drawing.Size(959, 56);
            this.Form1Bottom.TabIndex = 3;
            // 
            // TelephoneNum
            // 
            this.TelephoneNum.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.TelephoneNum.Location = new System.Drawing.Point(724, 17);
            this.TelephoneNum.Name = "TelephoneNum";
            this.TelephoneNum.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.TelephoneNum.Size = new System.Drawing.Size(156, 27);
            this.TelephoneNum.TabIndex = 8;
            this.TelephoneNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OfficeText
            // 
            this.OfficeText.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.OfficeText.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OfficeText.Location = new System.Drawing.Point(123, 17);
            this.OfficeText.Name = "OfficeText";
            this.OfficeText.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.OfficeText.Size = new System.Drawing.Size(470, 27);
            this.OfficeText.TabIndex = 7;
            this.OfficeText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChangeLanguage
            // 
            this.ChangeLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChangeLanguage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChangeLanguage.ForeColor = System.Drawing.SystemColors.Highlight;
            this.ChangeLanguage.Location = new System.Drawing.Point(895, 0);
            this.ChangeLanguage.Name = "ChangeLanguage";
            this.ChangeLanguage.Size = new System.Drawing.Size(63, 55);
            this.ChangeLanguage.TabIndex = 5;
            this.ChangeLanguage.Text = "中/En";
            this.ChangeLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ChangeLanguage.Click += new System.EventHandler(this.ChangeLanguage_Click);
            // 
            // LabelTel
            // 
            this.LabelTel.AutoSize = true;
            this.LabelTel.ForeColor = System.Drawing.SystemColors.Window;
            this.LabelTel.Location = new System.Drawing.Point(613, 21);
            this.LabelTel.Name = "LabelTel";
            this.LabelTel.Size = new System.Drawing.Size(109, 19);
            this.LabelTel.TabIndex = 2;
            this.LabelTel.Text = "联系电话：";
            // 
            // LabelOffice
            // 
            this.LabelOffice.AutoSize = true;
            this.LabelOffice.ForeColor = System.Drawing.SystemColors.Window;
            this.LabelOffice.Location = new System.Drawing.Point(48, 21);
            this.LabelOffice.Name = "LabelOffice";
            this.LabelOffice.Size = new System.Drawing.Size(69, 19);
            this.LabelOffice.TabIndex = 0;
            this.LabelOffice.Text = "单位：";
            // 
            // Form1Top
            // 
            this.Form1Top.BackColor = System.Drawing.Color.Transparent;
            this.Form1Top.Controls.Add(this.label1);
            this.Form1Top.Controls.Add(this.Form1MenuStrip);
            this.Form1Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Form1Top.Location = new System.Drawing.Point(0, 0);
            this.Form1Top.Name = "Form1Top";
            this.Form1Top.Size = new System.Drawing.Size(959, 96);
            this.Form1Top.TabIndex = 2;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(959, 620);
            this.Controls.Add(this.Form1Bottom);
            this.Controls.Add(this.Form1Center);
            this.Controls.Add(this.Form1Top);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainMenuStrip = this.Form1MenuStrip;
            this.MinimumSize = new System.Drawing.Size(975, 659);
            this.Name = "Form1";
            this.ShowIcon = false;
            this.Text = "接地电阻监测平台 V1.0";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Form1MenuStrip.ResumeLayout(false);
            this.Form1MenuStrip.PerformLayout();
            this.Form1Center.ResumeLayout(false);
            this.Form1Center.PerformLayout();
            this.Form1Bottom.ResumeLayout(false);
            this.Form1Bottom.PerformLayout();
            this.Form1Top.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

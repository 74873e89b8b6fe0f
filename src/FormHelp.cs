/*
 * Shows a read-only help window with a four-column table of addresses, properties, value ranges
 * and localized descriptions. The constructor builds the controls, then picks the language from
 * the current thread's UI culture and applies it to the form. The grid's columns and rows are
 * added later, in the Load handler, so their header and description text is looked up through
 * LanguageManager after the language is set.
 */
namespace FENDARIA
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormHelp : Form
    {
        private IContainer components;
        private DataGridView dataGridView1;
        private Label LabelTop;
        private Label label2;
        private Label LabelBottom;
        private Panel FormHelpBottom;
        private Label UpdataTimeLabel;
        private Label VersionLabel;
        private Label UpDateTime;
        private Label VersionValue;

        public FormHelp()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent so the controls already exist when
            // ApplyLanguageToForm reaches them.
            this.InitializeLanguage();
        }

        private void InitializeLanguage( )
        {
            // Must come before ApplyLanguageToForm and before any GetString call, so every lookup
            // uses this culture.
            LanguageManager.SetLanguage( System.Threading.Thread.CurrentThread.CurrentUICulture.Name );

            LanguageManager.ApplyLanguageToForm( this );
        }

        private void FormHelp_Load(object sender, EventArgs e)
        {
            // Load is raised once per form instance, so the table is filled once each time the
            // form is created.
            this.CreateTable();
        }

        private void CreateTable()
        {
            this.dataGridView1.Columns.Add("Addr", LanguageManager.GetString( "FormHelp_Columns_Addr" ) );
            // The header wraps text and its height auto-sizes, so the "\r\n" splits this header
            // onto two lines.
            this.dataGridView1.Columns.Add("Prop", LanguageManager.GetString( "FormHelp_Columns_Prop" ) + "\r\n" + LanguageManager.GetString( "FormHelp_Columns_PropInfo" ) );
            this.dataGridView1.Columns.Add("DataRange", LanguageManager.GetString( "FormHelp_Columns_DataRange" ) );
            this.dataGridView1.Columns.Add("Introduction", LanguageManager.GetString( "FormHelp_Columns_Introduction" ) );
            // The weights sum to 100, so in Fill mode the columns get 10%, 25%, 15% and 50% of the
            // grid width.
            this.dataGridView1.Columns[0].FillWeight = 10f;
            this.dataGridView1.Columns[1].FillWeight = 25f;
            this.dataGridView1.Columns[2].FillWeight = 15f;
            this.dataGridView1.Columns[3].FillWeight = 50f;

            // Turns off sorting on every column, so clicking a header keeps the rows in the order
            // added below.
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                this.dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Cells follow column order: address, property, range, then a description looked up by
            // a key that matches the address.
            this.dataGridView1.Rows.Add(new object[] { "*0x01", "0x03", "0-50000", LanguageManager.GetString( "FormHelp_Rows_01" ) });
            this.dataGridView1.Rows.Add(new object[] { "*0x02", "0x03/0x06", "0-255", LanguageManager.GetString( "FormHelp_Rows_02" ) });
            this.dataGridView1.Rows.Add(new object[] { "*0x03", "0x03/0x06", "0-500", LanguageManager.GetString( "FormHelp_Rows_03" ) });
            // 43707 equals 0xAABB (170 × 256 + 187), and the line break shows on two lines because
            // cells wrap and rows size to fit all cells.
            this.dataGridView1.Rows.Add(new object[] { "*0x04", "0x03", "43707\r\n(0xAA 0xBB)", LanguageManager.GetString( "FormHelp_Rows_04" ) });
            this.dataGridView1.Rows.Add(new object[] { "*0x05", "0x03/0x06", "0-1", LanguageManager.GetString( "FormHelp_Rows_05" ) });
            this.dataGridView1.Rows.Add(new object[] { "0x06", "0x03/0x06", "0-999", LanguageManager.GetString( "FormHelp_Rows_06" ) });
            this.dataGridView1.Rows.Add(new object[] { "0x07", "0x03", "0-2000", LanguageManager.GetString( "FormHelp_Rows_07" ) });
            this.dataGridView1.Rows.Add(new object[] { "0x08", "0x03/0x06", "0-1", LanguageManager.GetString( "FormHelp_Rows_08" ) });
            this.dataGridView1.Rows.Add(new object[] { "0x09", "0x03/0x06", "0-999", LanguageManager.GetString( "FormHelp_Rows_09" ) });
            this.dataGridView1.Rows.Add(new object[] { "0x0A", "0x03/0x06", "0-1", LanguageManager.GetString( "FormHelp_Rows_0A" ) });
            this.dataGridView1.Rows.Add(new object[] { "0x0B", "0x03/0x06", "0-1", LanguageManager.GetString( "FormHelp_Rows_0B" ) });
            this.dataGridView1.Rows.Add(new object[] { "0x0C", "0x03", "0-1999", LanguageManager.GetString( "FormHelp_Rows_0C" ) });

        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, and base.Dispose runs in both
            // cases.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.LabelTop = new Label();
            this.label2 = new Label();
            this.LabelBottom = new Label();
            this.FormHelpBottom = new Panel();
            this.UpDateTime = new Label();
            this.VersionValue = new Label();
            this.UpdataTimeLabel = new Label();
            this.VersionLabel = new Label();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.FormHelpBottom.SuspendLayout();
            this.SuspendLayout();
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = SystemColors.Window;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.Padding = new Padding(5);
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = defaultCellStyle;
            this.dataGridView1.Location = new Point(28, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(702, 359);
            this.dataGridView1.TabIndex = 0;
            //
            // LabelTop
            //
            this.LabelTop.AutoSize = true;
            this.LabelTop.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LabelTop.Location = new Point(32, 21);
            this.LabelTop.Name = "LabelTop";
            this.LabelTop.Size = new Size(535, 16);
            this.LabelTop.TabIndex = 1;
            this.LabelTop.Text = "通讯点码表：（波特率为9600bps 数据位为8位 停止位为1位 无校验位。）";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(32, 388);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0, 16);
            this.label2.TabIndex = 2;
            //
            // LabelBottom
            //
            this.LabelBottom.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LabelBottom.Location = new Point(32, 416);
            this.LabelBottom.Name = "LabelBottom";
            this.LabelBottom.Size = new Size(698, 42);
            this.LabelBottom.TabIndex = 3;
            this.LabelBottom.Text = "备注：如需详细文档可登录官网下载或联系技术支持人员";
            //
            // FormHelpBottom
            //
            this.FormHelpBottom.BackColor = SystemColors.InactiveBorder;
            this.FormHelpBottom.Controls.Add(this.UpDateTime);
            this.FormHelpBottom.Controls.Add(this.VersionValue);
            this.FormHelpBottom.Controls.Add(this.UpdataTimeLabel);
            this.FormHelpBottom.Controls.Add(this.VersionLabel);
            this.FormHelpBottom.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormHelpBottom.Location = new Point(0, 465);
            this.FormHelpBottom.Name = "FormHelpBottom";
            this.FormHelpBottom.Size = new Size(758, 32);
            this.FormHelpBottom.TabIndex = 4;
            //
            // UpDateTime
            //
            this.UpDateTime.AutoSize = true;
            this.UpDateTime.Location = new Point(403, 8);
            this.UpDateTime.Name = "UpDateTime";
            this.UpDateTime.Size = new Size(87, 16);
            this.UpDateTime.TabIndex = 9;
            this.UpDateTime.Text = "2026/05/29";
            //
            // VersionValue
            //
            this.VersionValue.AutoSize = true;
            this.VersionValue.Location = new Point(106, 8);
            this.VersionValue.Name = "VersionValue";
            this.VersionValue.Size = new Size(39, 16);
            this.VersionValue.TabIndex = 8;
            this.VersionValue.Text = "V2.0";
            //
            // UpdataTimeLabel
            //
            this.UpdataTimeLabel.AutoSize = true;
            this.UpdataTimeLabel.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.UpdataTimeLabel.Location = new Point(296, 8);
            this.UpdataTimeLabel.Name = "UpdataTimeLabel";
            this.UpdataTimeLabel.Size = new Size(87, 16);
            this.UpdataTimeLabel.TabIndex = 7;
            this.UpdataTimeLabel.Text = "更新时间：";
            //
            // VersionLabel
            //
            this.VersionLabel.AutoSize = true;
            this.VersionLabel.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.VersionLabel.Location = new Point(33, 8);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new Size(71, 16);
            this.VersionLabel.TabIndex = 6;
            this.VersionLabel.Text = "版本号：";
            //
            // FormHelp
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(758, 497);
            this.Controls.Add(this.FormHelpBottom);
            this.Controls.Add(this.LabelBottom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LabelTop);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.Name = "FormHelp";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormHelp";
            this.Load += new EventHandler(this.FormHelp_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.FormHelpBottom.ResumeLayout(false);
            this.FormHelpBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}

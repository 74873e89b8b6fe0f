namespace FENDARIA
{
    partial class FormHistory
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
            this.label1 = new System.Windows.Forms.Label();
            this.FormHisDataBox = new System.Windows.Forms.GroupBox();
            this.FormHisTabControl = new System.Windows.Forms.TabControl();
            this.PageTabel = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.PageChart = new System.Windows.Forms.TabPage();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.ButtonSelect = new System.Windows.Forms.Button();
            this.ButtonDel = new System.Windows.Forms.Button();
            this.ButtonExport = new System.Windows.Forms.Button();
            this.FormHisSelectBox = new System.Windows.Forms.GroupBox();
            this.ButtonDelAll = new System.Windows.Forms.Button();
            this.FormHisDataBox.SuspendLayout();
            this.FormHisTabControl.SuspendLayout();
            this.PageTabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.FormHisSelectBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(883, 66);
            this.label1.TabIndex = 0;
            this.label1.Text = "历史数据";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormHisDataBox
            // 
            this.FormHisDataBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.FormHisDataBox.Controls.Add(this.FormHisTabControl);
            this.FormHisDataBox.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.FormHisDataBox.Location = new System.Drawing.Point(33, 166);
            this.FormHisDataBox.Name = "FormHisDataBox";
            this.FormHisDataBox.Size = new System.Drawing.Size(816, 494);
            this.FormHisDataBox.TabIndex = 6;
            this.FormHisDataBox.TabStop = false;
            this.FormHisDataBox.Text = "查询结果";
            // 
            // FormHisTabControl
            // 
            this.FormHisTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.FormHisTabControl.Controls.Add(this.PageTabel);
            this.FormHisTabControl.Controls.Add(this.PageChart);
            this.FormHisTabControl.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.FormHisTabControl.Location = new System.Drawing.Point(6, 23);
            this.FormHisTabControl.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.FormHisTabControl.Name = "FormHisTabControl";
            this.FormHisTabControl.SelectedIndex = 0;
            this.FormHisTabControl.Size = new System.Drawing.Size(805, 467);
            this.FormHisTabControl.TabIndex = 4;
            // 
            // PageTabel
            // 
            this.PageTabel.BackColor = System.Drawing.SystemColors.Menu;
            this.PageTabel.Controls.Add(this.dataGridView1);
            this.PageTabel.Location = new System.Drawing.Point(4, 26);
            this.PageTabel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.PageTabel.Name = "PageTabel";
            this.PageTabel.Padding = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.PageTabel.Size = new System.Drawing.Size(797, 437);
            this.PageTabel.TabIndex = 0;
            this.PageTabel.Text = "表格";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(2, 4);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(793, 429);
            this.dataGridView1.TabIndex = 0;
            // 
            // PageChart
            // 
            this.PageChart.BackColor = System.Drawing.SystemColors.Window;
            this.PageChart.Location = new System.Drawing.Point(4, 26);
            this.PageChart.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.PageChart.Name = "PageChart";
            this.PageChart.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.PageChart.Size = new System.Drawing.Size(797, 437);
            this.PageChart.TabIndex = 1;
            this.PageChart.Text = "图表";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CalendarFont = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.dateTimePicker1.CustomFormat = "yyyy-MM";
            this.dateTimePicker1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(50, 37);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(143, 26);
            this.dateTimePicker1.TabIndex = 2;
            this.dateTimePicker1.Value = new System.DateTime(2025, 8, 4, 16, 48, 6, 0);
            // 
            // ButtonSelect
            // 
            this.ButtonSelect.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ButtonSelect.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.ButtonSelect.Location = new System.Drawing.Point(240, 35);
            this.ButtonSelect.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.ButtonSelect.Name = "ButtonSelect";
            this.ButtonSelect.Size = new System.Drawing.Size(72, 28);
            this.ButtonSelect.TabIndex = 4;
            this.ButtonSelect.Text = "查询";
            this.ButtonSelect.UseVisualStyleBackColor = false;
            this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
            // 
            // ButtonDel
            // 
            this.ButtonDel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ButtonDel.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.ButtonDel.Location = new System.Drawing.Point(370, 35);
            this.ButtonDel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.ButtonDel.Name = "ButtonDel";
            this.ButtonDel.Size = new System.Drawing.Size(72, 28);
            this.ButtonDel.TabIndex = 5;
            this.ButtonDel.Text = "删除";
            this.ButtonDel.UseVisualStyleBackColor = false;
            this.ButtonDel.Click += new System.EventHandler(this.ButtonDel_Click);
            // 
            // ButtonExport
            // 
            this.ButtonExport.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ButtonExport.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.ButtonExport.Location = new System.Drawing.Point(507, 35);
            this.ButtonExport.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.ButtonExport.Name = "ButtonExport";
            this.ButtonExport.Size = new System.Drawing.Size(72, 28);
            this.ButtonExport.TabIndex = 6;
            this.ButtonExport.Text = "导出";
            this.ButtonExport.UseVisualStyleBackColor = false;
            this.ButtonExport.Click += new System.EventHandler(this.ButtonExport_Click);
            // 
            // FormHisSelectBox
            // 
            this.FormHisSelectBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.FormHisSelectBox.Controls.Add(this.ButtonDelAll);
            this.FormHisSelectBox.Controls.Add(this.ButtonExport);
            this.FormHisSelectBox.Controls.Add(this.ButtonDel);
            this.FormHisSelectBox.Controls.Add(this.ButtonSelect);
            this.FormHisSelectBox.Controls.Add(this.dateTimePicker1);
            this.FormHisSelectBox.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.FormHisSelectBox.Location = new System.Drawing.Point(33, 59);
            this.FormHisSelectBox.Name = "FormHisSelectBox";
            this.FormHisSelectBox.Size = new System.Drawing.Size(816, 88);
            this.FormHisSelectBox.TabIndex = 5;
            this.FormHisSelectBox.TabStop = false;
            this.FormHisSelectBox.Text = "选择月份";
            // 
            // ButtonDelAll
            // 
            this.ButtonDelAll.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ButtonDelAll.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.ButtonDelAll.Location = new System.Drawing.Point(684, 34);
            this.ButtonDelAll.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.ButtonDelAll.Name = "ButtonDelAll";
            this.ButtonDelAll.Size = new System.Drawing.Size(99, 28);
            this.ButtonDelAll.TabIndex = 7;
            this.ButtonDelAll.Text = "删除所有";
            this.ButtonDelAll.UseVisualStyleBackColor = false;
            this.ButtonDelAll.Click += new System.EventHandler(this.ButtonDelAll_Click);
            // 
            // FormHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(884, 681);
            this.Controls.Add(this.FormHisDataBox);
            this.Controls.Add(this.FormHisSelectBox);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(900, 720);
            this.Name = "FormHistory";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备历史数据";
            this.Load += new System.EventHandler(this.FormHistory_Load);
            this.FormHisDataBox.ResumeLayout(false);
            this.FormHisTabControl.ResumeLayout(false);
            this.PageTabel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.FormHisSelectBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox FormHisDataBox;
        private System.Windows.Forms.TabControl FormHisTabControl;
        private System.Windows.Forms.TabPage PageTabel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage PageChart;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button ButtonSelect;
        private System.Windows.Forms.Button ButtonDel;
        private System.Windows.Forms.Button ButtonExport;
        private System.Windows.Forms.GroupBox FormHisSelectBox;
        private System.Windows.Forms.Button ButtonDelAll;
    }
}

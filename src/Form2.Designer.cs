namespace FENDARIA
{
    partial class Form2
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
            this.Form2BaseSet = new System.Windows.Forms.GroupBox();
            this.TelephoneNum = new System.Windows.Forms.TextBox();
            this.LabelTel = new System.Windows.Forms.Label();
            this.OfficeText = new System.Windows.Forms.TextBox();
            this.LabelOffice = new System.Windows.Forms.Label();
            this.RadioWithoutCurrent = new System.Windows.Forms.RadioButton();
            this.RadioWithCurrent = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.ViewCol = new System.Windows.Forms.NumericUpDown();
            this.SiteTotal = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Form2AllSet = new System.Windows.Forms.GroupBox();
            this.LabelSetSatus = new System.Windows.Forms.Label();
            this.AllIAlarm = new System.Windows.Forms.NumericUpDown();
            this.AllRAlarm = new System.Windows.Forms.NumericUpDown();
            this.SetAllAlarmButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SaveBaseSetButton = new System.Windows.Forms.Button();
            this.ExitBaseSetButton = new System.Windows.Forms.Button();
            this.Form2BaseSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SiteTotal)).BeginInit();
            this.Form2AllSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AllIAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AllRAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // Form2BaseSet
            // 
            this.Form2BaseSet.BackColor = System.Drawing.SystemColors.Control;
            this.Form2BaseSet.Controls.Add(this.TelephoneNum);
            this.Form2BaseSet.Controls.Add(this.LabelTel);
            this.Form2BaseSet.Controls.Add(this.OfficeText);
            this.Form2BaseSet.Controls.Add(this.LabelOffice);
            this.Form2BaseSet.Controls.Add(this.RadioWithoutCurrent);
            this.Form2BaseSet.Controls.Add(this.RadioWithCurrent);
            this.Form2BaseSet.Controls.Add(this.label7);
            this.Form2BaseSet.Controls.Add(this.ViewCol);
            this.Form2BaseSet.Controls.Add(this.SiteTotal);
            this.Form2BaseSet.Controls.Add(this.label2);
            this.Form2BaseSet.Controls.Add(this.label1);
            this.Form2BaseSet.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Form2BaseSet.Location = new System.Drawing.Point(24, 15);
            this.Form2BaseSet.Margin = new System.Windows.Forms.Padding(4);
            this.Form2BaseSet.Name = "Form2BaseSet";
            this.Form2BaseSet.Padding = new System.Windows.Forms.Padding(4);
            this.Form2BaseSet.Size = new System.Drawing.Size(501, 203);
            this.Form2BaseSet.TabIndex = 0;
            this.Form2BaseSet.TabStop = false;
            this.Form2BaseSet.Text = "基本设置";
            // 
            // TelephoneNum
            // 
            this.TelephoneNum.BackColor = System.Drawing.SystemColors.Window;
            this.TelephoneNum.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TelephoneNum.Location = new System.Drawing.Point(128, 159);
            this.TelephoneNum.Name = "TelephoneNum";
            this.TelephoneNum.Size = new System.Drawing.Size(319, 26);
            this.TelephoneNum.TabIndex = 16;
            // 
            // LabelTel
            // 
            this.LabelTel.AutoSize = true;
            this.LabelTel.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelTel.Location = new System.Drawing.Point(38, 163);
            this.LabelTel.Name = "LabelTel";
            this.LabelTel.Size = new System.Drawing.Size(87, 16);
            this.LabelTel.TabIndex = 15;
            this.LabelTel.Text = "联系电话：";
            // 
            // OfficeText
            // 
            this.OfficeText.BackColor = System.Drawing.SystemColors.Window;
            this.OfficeText.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OfficeText.Location = new System.Drawing.Point(128, 119);
            this.OfficeText.Name = "OfficeText";
            this.OfficeText.Size = new System.Drawing.Size(319, 26);
            this.OfficeText.TabIndex = 14;
            // 
            // LabelOffice
            // 
            this.LabelOffice.AutoSize = true;
            this.LabelOffice.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelOffice.Location = new System.Drawing.Point(38, 124);
            this.LabelOffice.Name = "LabelOffice";
            this.LabelOffice.Size = new System.Drawing.Size(55, 16);
            this.LabelOffice.TabIndex = 13;
            this.LabelOffice.Text = "单位：";
            // 
            // RadioWithoutCurrent
            // 
            this.RadioWithoutCurrent.AutoSize = true;
            this.RadioWithoutCurrent.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RadioWithoutCurrent.Location = new System.Drawing.Point(337, 80);
            this.RadioWithoutCurrent.Name = "RadioWithoutCurrent";
            this.RadioWithoutCurrent.Size = new System.Drawing.Size(89, 20);
            this.RadioWithoutCurrent.TabIndex = 12;
            this.RadioWithoutCurrent.Text = "不带电流";
            this.RadioWithoutCurrent.UseVisualStyleBackColor = true;
            this.RadioWithoutCurrent.CheckedChanged += new System.EventHandler(this.RadioWithoutCurrent_CheckedChanged);
            // 
            // RadioWithCurrent
            // 
            this.RadioWithCurrent.AutoSize = true;
            this.RadioWithCurrent.Checked = true;
            this.RadioWithCurrent.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RadioWithCurrent.Location = new System.Drawing.Point(337, 34);
            this.RadioWithCurrent.Name = "RadioWithCurrent";
            this.RadioWithCurrent.Size = new System.Drawing.Size(73, 20);
            this.RadioWithCurrent.TabIndex = 11;
            this.RadioWithCurrent.TabStop = true;
            this.RadioWithCurrent.Text = "带电流";
            this.RadioWithCurrent.UseVisualStyleBackColor = true;
            this.RadioWithCurrent.CheckedChanged += new System.EventHandler(this.RadioWithCurrent_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(231, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 16);
            this.label7.TabIndex = 9;
            this.label7.Text = "测点类型：";
            // 
            // ViewCol
            // 
            this.ViewCol.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ViewCol.Location = new System.Drawing.Point(128, 77);
            this.ViewCol.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ViewCol.Name = "ViewCol";
            this.ViewCol.Size = new System.Drawing.Size(72, 26);
            this.ViewCol.TabIndex = 8;
            this.ViewCol.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // SiteTotal
            // 
            this.SiteTotal.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SiteTotal.Location = new System.Drawing.Point(128, 31);
            this.SiteTotal.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.SiteTotal.Name = "SiteTotal";
            this.SiteTotal.Size = new System.Drawing.Size(72, 26);
            this.SiteTotal.TabIndex = 7;
            this.SiteTotal.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(38, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "显示列数：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(38, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "测点总数：";
            // 
            // Form2AllSet
            // 
            this.Form2AllSet.BackColor = System.Drawing.SystemColors.Control;
            this.Form2AllSet.Controls.Add(this.LabelSetSatus);
            this.Form2AllSet.Controls.Add(this.AllIAlarm);
            this.Form2AllSet.Controls.Add(this.AllRAlarm);
            this.Form2AllSet.Controls.Add(this.SetAllAlarmButton);
            this.Form2AllSet.Controls.Add(this.label6);
            this.Form2AllSet.Controls.Add(this.label5);
            this.Form2AllSet.Controls.Add(this.label3);
            this.Form2AllSet.Controls.Add(this.label4);
            this.Form2AllSet.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Form2AllSet.Location = new System.Drawing.Point(24, 226);
            this.Form2AllSet.Margin = new System.Windows.Forms.Padding(4);
            this.Form2AllSet.Name = "Form2AllSet";
            this.Form2AllSet.Padding = new System.Windows.Forms.Padding(4);
            this.Form2AllSet.Size = new System.Drawing.Size(501, 138);
            this.Form2AllSet.TabIndex = 1;
            this.Form2AllSet.TabStop = false;
            this.Form2AllSet.Text = "设置全部测点";
            // 
            // LabelSetSatus
            // 
            this.LabelSetSatus.BackColor = System.Drawing.SystemColors.Window;
            this.LabelSetSatus.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelSetSatus.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.LabelSetSatus.Location = new System.Drawing.Point(266, 23);
            this.LabelSetSatus.Name = "LabelSetSatus";
            this.LabelSetSatus.Size = new System.Drawing.Size(200, 44);
            this.LabelSetSatus.TabIndex = 10;
            this.LabelSetSatus.Text = "请点击设置按钮...";
            this.LabelSetSatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AllIAlarm
            // 
            this.AllIAlarm.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AllIAlarm.Location = new System.Drawing.Point(147, 85);
            this.AllIAlarm.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.AllIAlarm.Name = "AllIAlarm";
            this.AllIAlarm.Size = new System.Drawing.Size(72, 26);
            this.AllIAlarm.TabIndex = 9;
            // 
            // AllRAlarm
            // 
            this.AllRAlarm.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AllRAlarm.Location = new System.Drawing.Point(147, 31);
            this.AllRAlarm.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.AllRAlarm.Name = "AllRAlarm";
            this.AllRAlarm.Size = new System.Drawing.Size(72, 26);
            this.AllRAlarm.TabIndex = 8;
            // 
            // SetAllAlarmButton
            // 
            this.SetAllAlarmButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SetAllAlarmButton.Location = new System.Drawing.Point(374, 84);
            this.SetAllAlarmButton.Name = "SetAllAlarmButton";
            this.SetAllAlarmButton.Size = new System.Drawing.Size(92, 29);
            this.SetAllAlarmButton.TabIndex = 6;
            this.SetAllAlarmButton.Text = "设置";
            this.SetAllAlarmButton.UseVisualStyleBackColor = true;
            this.SetAllAlarmButton.Click += new System.EventHandler(this.SetAllAlarmButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(217, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 19);
            this.label6.TabIndex = 5;
            this.label6.Text = "mA";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(216, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 19);
            this.label5.TabIndex = 4;
            this.label5.Text = "Ω";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(40, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "电流报警值：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(40, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "电阻报警值：";
            // 
            // SaveBaseSetButton
            // 
            this.SaveBaseSetButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveBaseSetButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SaveBaseSetButton.Location = new System.Drawing.Point(120, 390);
            this.SaveBaseSetButton.Name = "SaveBaseSetButton";
            this.SaveBaseSetButton.Size = new System.Drawing.Size(110, 33);
            this.SaveBaseSetButton.TabIndex = 2;
            this.SaveBaseSetButton.Text = "保存";
            this.SaveBaseSetButton.UseVisualStyleBackColor = true;
            this.SaveBaseSetButton.Click += new System.EventHandler(this.SaveBaseSetButton_Click);
            // 
            // ExitBaseSetButton
            // 
            this.ExitBaseSetButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ExitBaseSetButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitBaseSetButton.Location = new System.Drawing.Point(324, 390);
            this.ExitBaseSetButton.Name = "ExitBaseSetButton";
            this.ExitBaseSetButton.Size = new System.Drawing.Size(103, 33);
            this.ExitBaseSetButton.TabIndex = 3;
            this.ExitBaseSetButton.Text = "退出";
            this.ExitBaseSetButton.UseVisualStyleBackColor = true;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(556, 449);
            this.Controls.Add(this.ExitBaseSetButton);
            this.Controls.Add(this.SaveBaseSetButton);
            this.Controls.Add(this.Form2AllSet);
            this.Controls.Add(this.Form2BaseSet);
            this.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "基本设置";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.Form2BaseSet.ResumeLayout(false);
            this.Form2BaseSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SiteTotal)).EndInit();
            this.Form2AllSet.ResumeLayout(false);
            this.Form2AllSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AllIAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AllRAlarm)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox Form2BaseSet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox Form2AllSet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button SaveBaseSetButton;
        private System.Windows.Forms.Button ExitBaseSetButton;
        private System.Windows.Forms.NumericUpDown ViewCol;
        private System.Windows.Forms.NumericUpDown SiteTotal;
        private System.Windows.Forms.NumericUpDown AllIAlarm;
        private System.Windows.Forms.NumericUpDown AllRAlarm;
        private System.Windows.Forms.Label LabelSetSatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton RadioWithoutCurrent;
        private System.Windows.Forms.RadioButton RadioWithCurrent;
        private System.Windows.Forms.TextBox TelephoneNum;
        private System.Windows.Forms.Label LabelTel;
        private System.Windows.Forms.TextBox OfficeText;
        private System.Windows.Forms.Label LabelOffice;
        private System.Windows.Forms.Button SetAllAlarmButton;
    }
}

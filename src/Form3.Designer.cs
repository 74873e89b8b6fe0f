namespace FENDARIA
{
    partial class Form3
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
            this.comports = new System.Windows.Forms.ComboBox();
            this.RefreshPortButton = new System.Windows.Forms.Button();
            this.Form3GroupBox = new System.Windows.Forms.GroupBox();
            this.ClosePortButton = new System.Windows.Forms.Button();
            this.OpenPortButton = new System.Windows.Forms.Button();
            this.Form3GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // comports
            // 
            this.comports.FormattingEnabled = true;
            this.comports.Location = new System.Drawing.Point(16, 43);
            this.comports.Name = "comports";
            this.comports.Size = new System.Drawing.Size(121, 24);
            this.comports.TabIndex = 0;
            // 
            // RefreshPortButton
            // 
            this.RefreshPortButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RefreshPortButton.Location = new System.Drawing.Point(16, 89);
            this.RefreshPortButton.Name = "RefreshPortButton";
            this.RefreshPortButton.Size = new System.Drawing.Size(121, 32);
            this.RefreshPortButton.TabIndex = 1;
            this.RefreshPortButton.Text = "刷新串口";
            this.RefreshPortButton.UseVisualStyleBackColor = true;
            this.RefreshPortButton.Click += new System.EventHandler(this.RefreshPortButton_Click);
            // 
            // Form3GroupBox
            // 
            this.Form3GroupBox.Controls.Add(this.ClosePortButton);
            this.Form3GroupBox.Controls.Add(this.OpenPortButton);
            this.Form3GroupBox.Controls.Add(this.RefreshPortButton);
            this.Form3GroupBox.Controls.Add(this.comports);
            this.Form3GroupBox.Location = new System.Drawing.Point(55, 31);
            this.Form3GroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.Form3GroupBox.Name = "Form3GroupBox";
            this.Form3GroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.Form3GroupBox.Size = new System.Drawing.Size(167, 264);
            this.Form3GroupBox.TabIndex = 0;
            this.Form3GroupBox.TabStop = false;
            this.Form3GroupBox.Text = "串口";
            // 
            // ClosePortButton
            // 
            this.ClosePortButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ClosePortButton.Enabled = false;
            this.ClosePortButton.Location = new System.Drawing.Point(16, 201);
            this.ClosePortButton.Name = "ClosePortButton";
            this.ClosePortButton.Size = new System.Drawing.Size(121, 32);
            this.ClosePortButton.TabIndex = 3;
            this.ClosePortButton.Text = "关闭串口";
            this.ClosePortButton.UseVisualStyleBackColor = true;
            this.ClosePortButton.Click += new System.EventHandler(this.ClosePortButton_Click);
            // 
            // OpenPortButton
            // 
            this.OpenPortButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OpenPortButton.Location = new System.Drawing.Point(16, 145);
            this.OpenPortButton.Name = "OpenPortButton";
            this.OpenPortButton.Size = new System.Drawing.Size(121, 32);
            this.OpenPortButton.TabIndex = 2;
            this.OpenPortButton.Text = "打开串口";
            this.OpenPortButton.UseVisualStyleBackColor = true;
            this.OpenPortButton.Click += new System.EventHandler(this.OpenPortButton_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 337);
            this.Controls.Add(this.Form3GroupBox);
            this.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form3";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "串口设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form3_FormClosing);
            this.Load += new System.EventHandler(this.Form3_Load);
            this.Form3GroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox comports;
        private System.Windows.Forms.Button RefreshPortButton;
        private System.Windows.Forms.GroupBox Form3GroupBox;
        private System.Windows.Forms.Button ClosePortButton;
        private System.Windows.Forms.Button OpenPortButton;
    }
}

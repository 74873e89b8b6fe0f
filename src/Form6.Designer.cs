namespace FENDARIA
{
    partial class Form6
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
            this.LabelTitle = new System.Windows.Forms.Label();
            this.Set4GInfoButton = new System.Windows.Forms.Button();
            this.LabelIPUrl = new System.Windows.Forms.Label();
            this.LabelPortNum = new System.Windows.Forms.Label();
            this.LabelUser = new System.Windows.Forms.Label();
            this.LabelPassword = new System.Windows.Forms.Label();
            this.LabelUpdateTime = new System.Windows.Forms.Label();
            this.TextIPUrl = new System.Windows.Forms.TextBox();
            this.TextPortNum = new System.Windows.Forms.TextBox();
            this.TextUserName = new System.Windows.Forms.TextBox();
            this.TextPassword = new System.Windows.Forms.TextBox();
            this.IntervalTime = new System.Windows.Forms.NumericUpDown();
            this.LabelMinutes = new System.Windows.Forms.Label();
            this.Form6Center = new System.Windows.Forms.Panel();
            this.buttonGet = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Form6Center1 = new System.Windows.Forms.Panel();
            this.resetUserInfoButton = new System.Windows.Forms.Label();
            this.ShowText = new System.Windows.Forms.Label();
            this.SetUserInfoButton = new System.Windows.Forms.Button();
            this.buttonGet1 = new System.Windows.Forms.Button();
            this.Form6Center2 = new System.Windows.Forms.Panel();
            this.ValueAddr = new System.Windows.Forms.NumericUpDown();
            this.LabelUrl = new System.Windows.Forms.Label();
            this.buttonGetDNum = new System.Windows.Forms.Button();
            this.TextDNum = new System.Windows.Forms.TextBox();
            this.LabelDNum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalTime)).BeginInit();
            this.Form6Center.SuspendLayout();
            this.Form6Center1.SuspendLayout();
            this.Form6Center2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValueAddr)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelTitle
            // 
            this.LabelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelTitle.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelTitle.Location = new System.Drawing.Point(0, 0);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(572, 46);
            this.LabelTitle.TabIndex = 7;
            this.LabelTitle.Text = "4G 配 置";
            this.LabelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Set4GInfoButton
            // 
            this.Set4GInfoButton.BackColor = System.Drawing.SystemColors.Info;
            this.Set4GInfoButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Set4GInfoButton.Location = new System.Drawing.Point(267, 143);
            this.Set4GInfoButton.Name = "Set4GInfoButton";
            this.Set4GInfoButton.Size = new System.Drawing.Size(85, 29);
            this.Set4GInfoButton.TabIndex = 8;
            this.Set4GInfoButton.Text = "设置";
            this.Set4GInfoButton.UseVisualStyleBackColor = false;
            this.Set4GInfoButton.Click += new System.EventHandler(this.Set4GInfoButton_Click);
            // 
            // LabelIPUrl
            // 
            this.LabelIPUrl.AutoSize = true;
            this.LabelIPUrl.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelIPUrl.Location = new System.Drawing.Point(53, 18);
            this.LabelIPUrl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelIPUrl.Name = "LabelIPUrl";
            this.LabelIPUrl.Size = new System.Drawing.Size(55, 16);
            this.LabelIPUrl.TabIndex = 1;
            this.LabelIPUrl.Text = "IP地址";
            // 
            // LabelPortNum
            // 
            this.LabelPortNum.AutoSize = true;
            this.LabelPortNum.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelPortNum.Location = new System.Drawing.Point(53, 59);
            this.LabelPortNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelPortNum.Name = "LabelPortNum";
            this.LabelPortNum.Size = new System.Drawing.Size(55, 16);
            this.LabelPortNum.TabIndex = 2;
            this.LabelPortNum.Text = "端口号";
            // 
            // LabelUser
            // 
            this.LabelUser.AutoSize = true;
            this.LabelUser.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelUser.Location = new System.Drawing.Point(53, 25);
            this.LabelUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelUser.Name = "LabelUser";
            this.LabelUser.Size = new System.Drawing.Size(55, 16);
            this.LabelUser.TabIndex = 3;
            this.LabelUser.Text = "用户名";
            // 
            // LabelPassword
            // 
            this.LabelPassword.AutoSize = true;
            this.LabelPassword.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelPassword.Location = new System.Drawing.Point(53, 70);
            this.LabelPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelPassword.Name = "LabelPassword";
            this.LabelPassword.Size = new System.Drawing.Size(47, 16);
            this.LabelPassword.TabIndex = 4;
            this.LabelPassword.Text = "密 码";
            // 
            // LabelUpdateTime
            // 
            this.LabelUpdateTime.AutoSize = true;
            this.LabelUpdateTime.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelUpdateTime.Location = new System.Drawing.Point(53, 102);
            this.LabelUpdateTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelUpdateTime.Name = "LabelUpdateTime";
            this.LabelUpdateTime.Size = new System.Drawing.Size(151, 16);
            this.LabelUpdateTime.TabIndex = 5;
            this.LabelUpdateTime.Text = "上报间隔(上线时间)";
            // 
            // TextIPUrl
            // 
            this.TextIPUrl.BackColor = System.Drawing.SystemColors.Window;
            this.TextIPUrl.Location = new System.Drawing.Point(164, 15);
            this.TextIPUrl.Name = "TextIPUrl";
            this.TextIPUrl.Size = new System.Drawing.Size(260, 26);
            this.TextIPUrl.TabIndex = 7;
            // 
            // TextPortNum
            // 
            this.TextPortNum.BackColor = System.Drawing.SystemColors.Window;
            this.TextPortNum.Location = new System.Drawing.Point(164, 56);
            this.TextPortNum.Name = "TextPortNum";
            this.TextPortNum.Size = new System.Drawing.Size(260, 26);
            this.TextPortNum.TabIndex = 8;
            // 
            // TextUserName
            // 
            this.TextUserName.BackColor = System.Drawing.SystemColors.Window;
            this.TextUserName.Location = new System.Drawing.Point(164, 20);
            this.TextUserName.Name = "TextUserName";
            this.TextUserName.Size = new System.Drawing.Size(260, 26);
            this.TextUserName.TabIndex = 9;
            // 
            // TextPassword
            // 
            this.TextPassword.BackColor = System.Drawing.SystemColors.Window;
            this.TextPassword.Location = new System.Drawing.Point(164, 64);
            this.TextPassword.Name = "TextPassword";
            this.TextPassword.Size = new System.Drawing.Size(225, 26);
            this.TextPassword.TabIndex = 10;
            this.TextPassword.UseSystemPasswordChar = true;
            // 
            // IntervalTime
            // 
            this.IntervalTime.Location = new System.Drawing.Point(227, 97);
            this.IntervalTime.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.IntervalTime.Name = "IntervalTime";
            this.IntervalTime.Size = new System.Drawing.Size(148, 26);
            this.IntervalTime.TabIndex = 11;
            // 
            // LabelMinutes
            // 
            this.LabelMinutes.AutoSize = true;
            this.LabelMinutes.Location = new System.Drawing.Point(381, 102);
            this.LabelMinutes.Name = "LabelMinutes";
            this.LabelMinutes.Size = new System.Drawing.Size(39, 16);
            this.LabelMinutes.TabIndex = 12;
            this.LabelMinutes.Text = "分钟";
            // 
            // Form6Center
            // 
            this.Form6Center.BackColor = System.Drawing.SystemColors.Window;
            this.Form6Center.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Form6Center.Controls.Add(this.buttonGet);
            this.Form6Center.Controls.Add(this.LabelMinutes);
            this.Form6Center.Controls.Add(this.IntervalTime);
            this.Form6Center.Controls.Add(this.TextPortNum);
            this.Form6Center.Controls.Add(this.TextIPUrl);
            this.Form6Center.Controls.Add(this.LabelUpdateTime);
            this.Form6Center.Controls.Add(this.LabelPortNum);
            this.Form6Center.Controls.Add(this.Set4GInfoButton);
            this.Form6Center.Controls.Add(this.LabelIPUrl);
            this.Form6Center.Location = new System.Drawing.Point(43, 87);
            this.Form6Center.Name = "Form6Center";
            this.Form6Center.Size = new System.Drawing.Size(485, 192);
            this.Form6Center.TabIndex = 6;
            // 
            // buttonGet
            // 
            this.buttonGet.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonGet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonGet.Location = new System.Drawing.Point(140, 143);
            this.buttonGet.Name = "buttonGet";
            this.buttonGet.Size = new System.Drawing.Size(80, 29);
            this.buttonGet.TabIndex = 13;
            this.buttonGet.Text = "获取";
            this.buttonGet.UseVisualStyleBackColor = false;
            this.buttonGet.Click += new System.EventHandler(this.buttonGet_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Brown;
            this.label1.Location = new System.Drawing.Point(43, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(485, 34);
            this.label1.TabIndex = 10;
            this.label1.Text = "注意：配置4G时请确保只连接一个设备，仅限4G版本";
            // 
            // Form6Center1
            // 
            this.Form6Center1.BackColor = System.Drawing.SystemColors.Window;
            this.Form6Center1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Form6Center1.Controls.Add(this.resetUserInfoButton);
            this.Form6Center1.Controls.Add(this.ShowText);
            this.Form6Center1.Controls.Add(this.SetUserInfoButton);
            this.Form6Center1.Controls.Add(this.buttonGet1);
            this.Form6Center1.Controls.Add(this.TextUserName);
            this.Form6Center1.Controls.Add(this.LabelPassword);
            this.Form6Center1.Controls.Add(this.LabelUser);
            this.Form6Center1.Controls.Add(this.TextPassword);
            this.Form6Center1.Location = new System.Drawing.Point(43, 293);
            this.Form6Center1.Name = "Form6Center1";
            this.Form6Center1.Size = new System.Drawing.Size(485, 160);
            this.Form6Center1.TabIndex = 11;
            // 
            // resetUserInfoButton
            // 
            this.resetUserInfoButton.AutoSize = true;
            this.resetUserInfoButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.resetUserInfoButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.resetUserInfoButton.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.resetUserInfoButton.Location = new System.Drawing.Point(403, 113);
            this.resetUserInfoButton.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.resetUserInfoButton.Name = "resetUserInfoButton";
            this.resetUserInfoButton.Padding = new System.Windows.Forms.Padding(4);
            this.resetUserInfoButton.Size = new System.Drawing.Size(47, 24);
            this.resetUserInfoButton.TabIndex = 17;
            this.resetUserInfoButton.Text = "重置";
            this.resetUserInfoButton.Click += new System.EventHandler(this.resetUserInfoButton_Click);
            // 
            // ShowText
            // 
            this.ShowText.AutoSize = true;
            this.ShowText.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ShowText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShowText.Location = new System.Drawing.Point(396, 69);
            this.ShowText.Name = "ShowText";
            this.ShowText.Size = new System.Drawing.Size(23, 16);
            this.ShowText.TabIndex = 16;
            this.ShowText.Text = "—";
            this.ShowText.Click += new System.EventHandler(this.ShowText_Click);
            // 
            // SetUserInfoButton
            // 
            this.SetUserInfoButton.BackColor = System.Drawing.SystemColors.Info;
            this.SetUserInfoButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SetUserInfoButton.Location = new System.Drawing.Point(267, 111);
            this.SetUserInfoButton.Name = "SetUserInfoButton";
            this.SetUserInfoButton.Size = new System.Drawing.Size(80, 29);
            this.SetUserInfoButton.TabIndex = 15;
            this.SetUserInfoButton.Text = "设置";
            this.SetUserInfoButton.UseVisualStyleBackColor = false;
            this.SetUserInfoButton.Click += new System.EventHandler(this.SetUserInfoButton_Click);
            // 
            // buttonGet1
            // 
            this.buttonGet1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonGet1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonGet1.Location = new System.Drawing.Point(140, 111);
            this.buttonGet1.Name = "buttonGet1";
            this.buttonGet1.Size = new System.Drawing.Size(80, 29);
            this.buttonGet1.TabIndex = 14;
            this.buttonGet1.Text = "获取";
            this.buttonGet1.UseVisualStyleBackColor = false;
            this.buttonGet1.Click += new System.EventHandler(this.buttonGet1_Click);
            // 
            // Form6Center2
            // 
            this.Form6Center2.BackColor = System.Drawing.SystemColors.Window;
            this.Form6Center2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Form6Center2.Controls.Add(this.ValueAddr);
            this.Form6Center2.Controls.Add(this.LabelUrl);
            this.Form6Center2.Controls.Add(this.buttonGetDNum);
            this.Form6Center2.Controls.Add(this.TextDNum);
            this.Form6Center2.Controls.Add(this.LabelDNum);
            this.Form6Center2.Location = new System.Drawing.Point(43, 467);
            this.Form6Center2.Name = "Form6Center2";
            this.Form6Center2.Size = new System.Drawing.Size(485, 102);
            this.Form6Center2.TabIndex = 12;
            // 
            // ValueAddr
            // 
            this.ValueAddr.Location = new System.Drawing.Point(164, 18);
            this.ValueAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ValueAddr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ValueAddr.Name = "ValueAddr";
            this.ValueAddr.Size = new System.Drawing.Size(104, 26);
            this.ValueAddr.TabIndex = 16;
            this.ValueAddr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelUrl
            // 
            this.LabelUrl.AutoSize = true;
            this.LabelUrl.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelUrl.Location = new System.Drawing.Point(53, 24);
            this.LabelUrl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelUrl.Name = "LabelUrl";
            this.LabelUrl.Size = new System.Drawing.Size(63, 16);
            this.LabelUrl.TabIndex = 15;
            this.LabelUrl.Text = "485地址";
            // 
            // buttonGetDNum
            // 
            this.buttonGetDNum.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonGetDNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonGetDNum.Location = new System.Drawing.Point(398, 50);
            this.buttonGetDNum.Name = "buttonGetDNum";
            this.buttonGetDNum.Size = new System.Drawing.Size(60, 29);
            this.buttonGetDNum.TabIndex = 14;
            this.buttonGetDNum.Text = "获取";
            this.buttonGetDNum.UseVisualStyleBackColor = false;
            this.buttonGetDNum.Click += new System.EventHandler(this.buttonGetDNum_Click);
            // 
            // TextDNum
            // 
            this.TextDNum.BackColor = System.Drawing.SystemColors.Window;
            this.TextDNum.Location = new System.Drawing.Point(164, 53);
            this.TextDNum.Name = "TextDNum";
            this.TextDNum.ReadOnly = true;
            this.TextDNum.Size = new System.Drawing.Size(211, 26);
            this.TextDNum.TabIndex = 9;
            this.TextDNum.TabStop = false;
            // 
            // LabelDNum
            // 
            this.LabelDNum.AutoSize = true;
            this.LabelDNum.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelDNum.Location = new System.Drawing.Point(53, 59);
            this.LabelDNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelDNum.Name = "LabelDNum";
            this.LabelDNum.Size = new System.Drawing.Size(71, 16);
            this.LabelDNum.TabIndex = 3;
            this.LabelDNum.Text = "机身编号";
            // 
            // Form6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 596);
            this.Controls.Add(this.Form6Center2);
            this.Controls.Add(this.Form6Center1);
            this.Controls.Add(this.Form6Center);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LabelTitle);
            this.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "Form6";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "4G配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form6_FormClosing);
            this.Load += new System.EventHandler(this.Form6_Load);
            ((System.ComponentModel.ISupportInitialize)(this.IntervalTime)).EndInit();
            this.Form6Center.ResumeLayout(false);
            this.Form6Center.PerformLayout();
            this.Form6Center1.ResumeLayout(false);
            this.Form6Center1.PerformLayout();
            this.Form6Center2.ResumeLayout(false);
            this.Form6Center2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValueAddr)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LabelTitle;
        private System.Windows.Forms.Button Set4GInfoButton;
        private System.Windows.Forms.Label LabelIPUrl;
        private System.Windows.Forms.Label LabelPortNum;
        private System.Windows.Forms.Label LabelUser;
        private System.Windows.Forms.Label LabelPassword;
        private System.Windows.Forms.Label LabelUpdateTime;
        private System.Windows.Forms.TextBox TextIPUrl;
        private System.Windows.Forms.TextBox TextPortNum;
        private System.Windows.Forms.TextBox TextUserName;
        private System.Windows.Forms.TextBox TextPassword;
        private System.Windows.Forms.NumericUpDown IntervalTime;
        private System.Windows.Forms.Label LabelMinutes;
        private System.Windows.Forms.Panel Form6Center;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonGet;
        private System.Windows.Forms.Panel Form6Center1;
        private System.Windows.Forms.Button SetUserInfoButton;
        private System.Windows.Forms.Button buttonGet1;
        private System.Windows.Forms.Label ShowText;
        private System.Windows.Forms.Panel Form6Center2;
        private System.Windows.Forms.Button buttonGetDNum;
        private System.Windows.Forms.TextBox TextDNum;
        private System.Windows.Forms.Label LabelDNum;
        private System.Windows.Forms.NumericUpDown ValueAddr;
        private System.Windows.Forms.Label LabelUrl;
        private System.Windows.Forms.Label resetUserInfoButton;
    }
}

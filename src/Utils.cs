/*
 * Small static helpers for the UI. One turns a decimal into two big-endian bytes, one shows a
 * modeless message window that can close itself after a delay, and one shows a modal two-button
 * dialog that returns Yes or No.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FENDARIA
{
    class Utils
    {
        /// <summary>
        /// The fraction is cut off toward zero, and the result must fit 0 to 65535 or
        /// Convert.ToUInt16 throws OverflowException. Example: 258.9 becomes 258 = 0x0102, returned
        /// as {0x01, 0x02}.
        /// </summary>
        public static byte[] decimalToUshortBytes(decimal value)
        {
            byte[] bytes = BitConverter.GetBytes(Convert.ToUInt16(decimal.Truncate(value)));

            // GetBytes follows the machine's byte order, so on little-endian hardware the bytes
            // are swapped to give big-endian.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            return bytes;

        }

        /// <summary>
        /// Must be called on a UI thread with a message loop, because the Windows Forms Timer ticks
        /// through window messages. The form closes after durationMs milliseconds; 0 or less leaves
        /// it open until the user closes it.
        /// </summary>
        public static void ShowNonBlockingMessage(string message, int durationMs = 3000)
        {
            // Any failure while building or showing the window is only logged, so callers never
            // see an exception.
            try
            {
                // 创建自定义消息窗体
                var msgForm = new Form
                {
                    Width = 300,
                    Height = 150,
                    Padding = new System.Windows.Forms.Padding(20),
                    StartPosition = FormStartPosition.CenterScreen,
                    Font = new System.Drawing.Font("黑体", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                    BackColor = SystemColors.Window,
                    ShowIcon = false, // 隐藏图标
                    MaximizeBox = false, // 禁用最大化
                    MinimizeBox = false // 禁用最小化
                };

                // 添加消息标签
                var label = new Label
                {
                    Text = message,
                    Dock = DockStyle.Fill,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                // The label fills the client area inside the form's 20-pixel padding.
                msgForm.Controls.Add(label);

                // 绑定窗体关闭事件
                msgForm.FormClosing += (s, e) =>
                {
                    // 手动关闭时立即清理资源
                    msgForm.Dispose();
                };

                // 非阻塞显示窗体
                msgForm.Show();

                //设置窗体多久自动关闭
                if (durationMs > 0)
                {
                    // 创建定时器
                    var timeCheck = new Timer
                    {
                        Interval = durationMs,
                        Enabled = false
                    };

                    // 设置定时器事件处理程序
                    timeCheck.Tick += (s, e) =>
                    {
                        // Fires once: closing the form also disposes it through the FormClosing
                        // handler, and the timer stops and disposes itself so it never ticks
                        // again.
                        msgForm.Close();
                        timeCheck.Stop();
                        timeCheck.Dispose();
                        timeCheck = null;
                    };

                    // 启动定时器
                    timeCheck.Start();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("消息弹窗错误：" + ex.Message);
            }
        }

        /// <summary>
        /// Blocks until the dialog ends. The first button yields DialogResult.Yes and the second
        /// DialogResult.No, while closing the window another way gives what ShowDialog reports,
        /// normally Cancel. The using block disposes the form afterwards, since closing a modal
        /// form does not dispose it.
        /// </summary>
        public static DialogResult CustomDialog_UI(string title, string text, string button1Text, string button2Text)
        {
            // 创建自定义消息框
            Form customMessageBox = new Form
            {
                Text = title,
                Width = 450,
                Height = 180,
                Font = new Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterParent,
                MaximizeBox = false,
                MinimizeBox = false
            };

            // 添加提示文本
            Label label = new Label
            {
                Text = text,
                Left = 50,
                Top = 20,
                Width = 350,
                Height = 60,
                AutoSize = false
            };

            // 添加按钮
            Button buttonYes = new Button
            {
                Text = button1Text,
                Left = 50,
                Top = 80,
                AutoSize = true
            };

            Button buttonNo = new Button
            {
                Text = button2Text,
                Left = 200,
                Top = 80,
                AutoSize = true
            };

            // 设置按钮的点击事件
            buttonYes.Click += (sender, e) =>
            {
                // Setting DialogResult on a modal form already ends ShowDialog, and Close is
                // called as well.
                customMessageBox.DialogResult = DialogResult.Yes;
                customMessageBox.Close();
            };

            buttonNo.Click += (sender, e) =>
            {
                customMessageBox.DialogResult = DialogResult.No;
                customMessageBox.Close();
            };

            // 将控件添加到窗体
            customMessageBox.Controls.Add(label);
            customMessageBox.Controls.Add(buttonYes);
            customMessageBox.Controls.Add(buttonNo);

            // 显示自定义消息框并返回结果
            using (customMessageBox)
                return customMessageBox.ShowDialog();
        }
    }
}

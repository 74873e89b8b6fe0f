/*
 * Settings dialog for the site count, the column count, the with/without-current choice, and two
 * free-text fields, which also pushes one resistance alarm value and one current alarm value to
 * every device. The caller sets the public fields before showing it. Form2_Load copies them into
 * the controls, and Save copies them back while the OK dialog result closes the form. The bulk set
 * runs two UI timers one after the other: the first sends the resistance value device by device,
 * then starts the second for the current value, and isSendTaskRunning blocks a second run
 * meanwhile.
 */
using FENDARIA.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FENDARIA
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// These public fields are the dialog's input and output: set them before ShowDialog and
        /// read them after an OK result.
        /// </summary>
        public int siteTotal;
        public int viewCol;
        public string officeInfo;
        public string telePhoneNumber;

        /// <summary>
        /// -1 leaves the designer default (RadioWithCurrent) selected on load; 0 and 1 are written
        /// by the two radio handlers.
        /// </summary>
        public int allVersionCode = -1;
        // 配置串口通信对象
        private SerialManager serial;
        private List<Device> devicesAll;
        private PollingManager pollingSetAll;

        /// <summary>
        /// Guards SetAllAlarmButton_Click against overlapping runs and is cleared only when the
        /// second timer finishes.
        /// </summary>
        private bool isSendTaskRunning = false;
        Timer timer1, timer2 = null;
        public Form2(SerialManager serial, List<Device> devicesAll, PollingManager pollingSetAll)
        {
            InitializeComponent();
            InitializeLanguage();
            this.serial = serial;
            this.devicesAll = devicesAll;
            this.pollingSetAll = pollingSetAll;
        }

        private void InitializeLanguage()
        {
            //设置窗口要先加载UI再改语言
            LanguageManager.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            LanguageManager.ApplyLanguageToForm(this);
        }
        private void Form2_Load(object sender, EventArgs e)
        {
            // Assigning Value outside a control's range throws, so siteTotal must be 0 to 255 and
            // viewCol 1 to 100 (ViewCol keeps the default maximum); the caller must set viewCol to
            // at least 1.
            SiteTotal.Value = siteTotal;
            ViewCol.Value = viewCol;

            //欲先知道外部的值。初始进去该是如何子UI。
            if (allVersionCode == 0)
            {
                RadioWithCurrent.Checked = true;
            }
            else if (allVersionCode == 1)
            {
                RadioWithoutCurrent.Checked = true;
            }
            OfficeText.Text = officeInfo;
            TelephoneNum.Text = telePhoneNumber;
            // 订阅串口状态变化事件
            if (!serial.IsOpen)
            {
                // With the port closed no batch can be sent, so the button is disabled and no
                // status handler is attached.
                MessageBox.Show(LanguageManager.GetString("Message_PortColse"));
                SetAllAlarmButton.Enabled = false;
                return;
            }
            // Removed again in Form2_FormClosing so the serial object keeps no reference to the
            // closed dialog.
            serial.PortStatusChanged += Serial_PortStatusChanged;
        }

        private void Serial_PortStatusChanged(bool isOpen)
        {
            if (!isOpen)
            {
                // Invoke moves the work onto the UI thread whatever thread raises the event; the
                // button is not re-enabled if the port reopens.
                this.Invoke(new MethodInvoker(() =>
                {
                    SetAllAlarmButton.Enabled = false;
                }));
            }
        }

        private void SaveBaseSetButton_Click(object sender, EventArgs e)
        {
            // Runs before the form closes with DialogResult.OK; the Cancel button skips this,
            // leaving the fields unchanged.
            siteTotal = (int)SiteTotal.Value;
            viewCol = (int)ViewCol.Value;
            officeInfo = OfficeText.Text;
            telePhoneNumber = TelephoneNum.Text;
        }
        // 更新进程序设置电阻报警值和电流报警值。用于某个设备被设置ok了。
        private void Update_DeviceIndexUI(int deviceNumber, string type)
        {
            // Tick handlers of Windows Forms timers run on the UI thread, so the calls made in
            // this file take the direct branch.
            if (LabelSetSatus.InvokeRequired)
            {
                //LabelSetSatus.Invoke 是 Windows Forms 中UI线程的InvokeRequired是指你不在UI线程，控件是由UI线程创建的;
                LabelSetSatus.Invoke(new MethodInvoker(() =>
                {
                    LabelSetSatus.Text = $"{LanguageManager.GetString("Form2_SetText")}{deviceNumber} {type}{LanguageManager.GetString("Form2_AlarmText")}";
                    // deviceNumber -1 marks completion: the progress text just set is replaced by
                    // the finished message.
                    if (deviceNumber == -1)
                    {
                        LabelSetSatus.Text = $"{LanguageManager.GetString("Form2_AllText")}{type}{LanguageManager.GetString("Form2_SetOverText")}";
                    }
                }));
            }
            else
            {
                LabelSetSatus.Text = $"{LanguageManager.GetString("Form2_SetText")}{deviceNumber} {type}{LanguageManager.GetString("Form2_AlarmText")}";
                if (deviceNumber == -1)
                {
                    LabelSetSatus.Text = $"{LanguageManager.GetString("Form2_AllText")}{type}{LanguageManager.GetString("Form2_SetOverText")}";
                }
            }
        }

        private void SetAllAlarmButton_Click(object sender, EventArgs e)
        {
            if (!isSendTaskRunning)
            {
                isSendTaskRunning = true;
                //这个值不用再拿进县城里调用了。
                decimal resistanceAlarm = AllRAlarm.Value;
                // 总报警值拿出来就转，不要在线程中转
                byte[] resistanceAlarmBytes = Utils.decimalToUshortBytes(resistanceAlarm);
                // Both values are converted once here, so every tick sends the same arrays and
                // later edits to the inputs don't affect a running batch.
                byte[] currentAlarmBytes = Utils.decimalToUshortBytes(AllIAlarm.Value);

                // With no devices or a siteTotal of 0, no timer is created.
                if (devicesAll.Count > 0 && siteTotal > 0)
                {
                    // Windows Forms timers at 1000/5 = 200 ms, so one device is written per tick,
                    // five per second.
                    timer1 = new Timer
                    {
                        Interval = 1000 / 5
                    };

                    timer2 = new Timer
                    {
                        Interval = 1000 / 5
                    };
                    int indexR = 0;
                    timer1.Tick += (s, et) =>
                    {
                        // The bounds check matters because timer1 can tick more times than there
                        // are devices.
                        if (indexR < devicesAll.Count)
                        {
                            pollingSetAll.SendData(devicesAll[indexR].Address, 3, resistanceAlarmBytes, 6);
                            Update_DeviceIndexUI(indexR + 1, LanguageManager.GetString("FormHistory_Colums_R"));
                        }
                        // Stops only after at least six ticks and once every device is covered;
                        // with 3 devices, ticks 1 to 3 send, ticks 4 to 6 send nothing, and the
                        // sixth tick hands over to timer2 about 1.2 s after start.
                        if (++indexR > 5 && indexR >= devicesAll.Count)
                        {
                            timer1.Stop();
                            timer1.Dispose();
                            timer2.Start();
                        }
                    };
                    int indexI = 0;
                    timer2.Tick += (se, evt) =>
                    {
                        // No bounds check is needed here, since devicesAll is non-empty and the
                        // timer stops as soon as indexI reaches Count.
                        pollingSetAll.SendData(devicesAll[indexI].Address, 9, currentAlarmBytes, 6);
                        Update_DeviceIndexUI(indexI + 1, LanguageManager.GetString("FormHistory_Colums_I"));
                        if (++indexI >= devicesAll.Count)
                        {
                            timer2.Stop();
                            timer2.Dispose();
                            // Shows the completion text and releases the guard so the button can
                            // start a new batch.
                            Update_DeviceIndexUI(-1, LanguageManager.GetString("Form2_RandI"));
                            isSendTaskRunning = false;
                        }
                    };
                    // 启动浅点扫描
                    timer1.Start();
                }
            }
        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops pending ticks so no handler sends or updates controls after the form closes.
            if (isSendTaskRunning)
            {
                timer1?.Stop();
                timer1?.Dispose();
                timer2?.Stop();
                timer2?.Dispose();
            }
            // 取消订阅串口状态变化事件
            serial.PortStatusChanged -= Serial_PortStatusChanged;
        }
        //带电流按钮（两个按钮的CheckedChanged事件）
        private void RadioWithCurrent_CheckedChanged(object sender, EventArgs e)
        {
            // A switch fires both handlers (one unchecking, one checking), and the Checked test
            // lets only the newly selected button write allVersionCode.
            if (RadioWithCurrent.Checked)
            {
                allVersionCode = 0;
            }

        }
        //不带电流按钮（两个按钮的CheckedChanged事件）
        private void RadioWithoutCurrent_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioWithoutCurrent.Checked)
            {
                allVersionCode = 1;
            }
        }

    }
}

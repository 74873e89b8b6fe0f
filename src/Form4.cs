/*
 * Configures one device, at address siteUrl, over a serial port shared with the caller. On load it
 * builds a one-device PollingManager and keeps polling it. Each response reaches
 * Serial_DataReceived on the UI thread, where a twelve-word reply refreshes the alarm values, the
 * line resistance, the mode radios and the temperature text. Buttons and user radio changes go
 * through Serial_sendData, which sends one setting command, reports the result and restarts
 * polling. The editType and controlModeFlag fields stop those refreshes from overwriting a value
 * being typed, or from sending a device-reported mode back to the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FENDARIA {
    public partial class Form4 : Form {

        /// <summary>
        /// Set by the caller before the dialog is shown; FormClosing copies the edited name back
        /// here for the caller to read.
        /// </summary>
        public string siteName = string.Empty;
        /// <summary>
        /// Device address; -1 means none was given, and then Form4_Load leaves every command
        /// control disabled and starts no polling.
        /// </summary>
        public int siteUrl = -1;
        private SerialManager serial;
        /// <summary>
        /// Holds exactly one Device, built in Form4_Load; Serial_sendData addresses
        /// devicesSingle[0].
        /// </summary>
        private List<Device> devicesSingle;
        /// <summary>
        /// Null until Form4_Load starts polling, so it stays null when siteUrl is -1 or the port is
        /// closed.
        /// </summary>
        private PollingManager pollingSingle;        
        /// <summary>
        /// Names the numeric box that has focus ("R", "I" or "LR", empty when none), so
        /// Serial_DataReceived does not overwrite a value while the user edits it.
        /// </summary>
        private string editType = "";
        private int deviceIndex;          // 当前轮询设备的下标
        private int commandIndex;         // 当前轮询设备的命令集下标
        /// <summary>
        /// The radio handlers use -1 to tell a change made by Serial_DataReceived, which only
        /// records the mode, from a user click, which sends it.
        /// </summary>
        private int controlModeFlag = -1;  // 控制模式开关状态  -1不做任何操作  0改为实时模式  1改为控制模式

        /// <summary>
        /// The caller passes in the serial manager it already owns; this form subscribes to it but
        /// does not open or close it.
        /// </summary>
        public Form4(SerialManager serial) {
            InitializeComponent();
            InitializeLanguage();
            this.serial = serial;
        }

        private void InitializeLanguage() {
            // 设置窗体语言
            LanguageManager.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

            // 应用语言到当前窗体
            LanguageManager.ApplyLanguageToForm(this);
        }

        private void Form4_Load(object sender, EventArgs e) {
            SiteName.Text = this.siteName;
            // Without an address there is nothing to poll, so the command buttons stay disabled.
            if (siteUrl == -1) {
                Button5Dot1R.Enabled = false;
                Button36R.Enabled = false;
                ButtonSetRAlarm.Enabled = false;
                ButtonSetLineR.Enabled = false;
                ButtonSetIAlarm.Enabled = false;
            }
            else {
                textBox1.Text = this.siteUrl.ToString();
                // 检查端口是否打开
                if (!serial.IsOpen) {
                    // Returning here leaves pollingSingle null and the command controls disabled
                    // as set in the designer.
                    MessageBox.Show(LanguageManager.GetString("Message_PortColse"));
                    return;
                }

                // 初始化轮询设备列表（每次打开对话框时重新初始化）
                devicesSingle = new List<Device>();
                // The list is rebuilt on every load, so polling only targets the current address.
                devicesSingle.Add(new Device((byte)siteUrl));
                // Subscribed only after the port check passes; FormClosing removes this handler
                // again.
                serial.PortStatusChanged += Serial_PortStatusChanged;

                pollingSingle = new PollingManager(serial, devicesSingle);
                // 订阅数据接收事件
                pollingSingle.PutDataReceived += Serial_DataReceived;
                // 启动轮询
                pollingSingle.StartPolling();
            }
        }
        /// <summary>
        /// May be raised off the UI thread, hence Invoke; on close it disables every command
        /// control but leaves the history button usable.
        /// </summary>
        private void Serial_PortStatusChanged(bool isOpen) {
            if (!isOpen) {
                this.Invoke((MethodInvoker)(() => {
                    ChangeButtonStatus(false);
                    ButtonHistory.Enabled = true;
                }));
            }
        }

        /// <summary>
        /// Re-enters itself on the UI thread through BeginInvoke, then checks that both polling
        /// indices are in range before indexing devicesSingle.
        /// </summary>
        private void Serial_DataReceived(Byte[] response) {
            // 检查窗体是否已释放
            if (this.IsDisposed || !this.IsHandleCreated)
                return;


            // 跨线程更新UI
            if (this.InvokeRequired) {
                // 使用BeginInvoke异步调用，避免死锁
                this.BeginInvoke(new Action(() => {
                    // The form may have been disposed between queuing and running this call.
                    if (!this.IsDisposed) // 再次检查
                        Serial_DataReceived(response);
                }));
                return;
            }

            // Responses arriving after polling has stopped are ignored.
            if (pollingSingle?.IsRunning == true) {
                Console.WriteLine("接收数据内容：" + BitConverter.ToString(response).Replace("-", " "));
                deviceIndex = pollingSingle.CurrentDeviceIndex;
                if (deviceIndex < 0 || deviceIndex >= devicesSingle.Count)
                    return;
                commandIndex = pollingSingle.CurrentCommandIndex;
                if (commandIndex < 0 || commandIndex >= devicesSingle[deviceIndex].Commands.Count)
                    return;

                // The bar has Maximum 1: the first accepted response sets it, the next one hides
                // it and enables the controls, so commands stay locked until the device has
                // answered twice.
                if (progressBar1.Value < 1) {
                    progressBar1.Value = commandIndex + 1;
                }
                else {
                    if (progressBar1.Visible == true) {
                        progressBar1.Visible = false;
                        ChangeButtonStatus(true);
                    }
                }

                // 解析Modbus响应
                if (ModbusResponseParser.TryParseResponse(response, out byte slaveAddress, out byte[] data)) {
                    if (slaveAddress == 0 && data == null) {
                        Console.WriteLine("解析异常");
                        return; // 解析失败
                    }

                    // 将字节数据转换为ushort数组（每2字节组成一个ushort）
                    int ushortCount = data.Length / 2;
                    ushort[] ushorts = new ushort[ushortCount];

                    // Modbus通常使用大端模式（高字节在前）
                    for (int i = 0; i < ushortCount; i++) {
                        // Words are read from response after the three header bytes of a Modbus
                        // read reply; data only supplies the count. For example, bytes 0x01 0xF4
                        // at offsets 3 and 4 give 500.
                        int offset = 3 + i * 2; // 数据区从第3个字节开始
                        ushorts[i] = (ushort)((response[offset] << 8) | response[offset + 1]);
                    }

                    // 打印解析结果
                    string commandName = devicesSingle[deviceIndex].Commands[commandIndex].Name;
                    byte functionCode = devicesSingle[deviceIndex].Commands[commandIndex].FunctionCode;
                    Console.WriteLine($"地址: {slaveAddress:X2}, 功能码: {functionCode:X2} ({commandName}), 数据字(共{ushortCount}个): {string.Join(", ", ushorts)}");

                    // Only a twelve-word reply carries the words read below (2, 4, 5, 8 and 11);
                    // any other length is ignored.
                    if (ushortCount != 12) {
                        return;
                    }

                    // 根据功能码执行不同操作
                    if (functionCode == 0x01) {
                        // 刷新阈值
                        if (RAlarmValue.Value != ushorts[2] && editType != "R") {
                            // RAlarmValue has Maximum 500 in the designer, so larger values are
                            // clamped rather than letting NumericUpDown throw an out-of-range
                            // exception.
                            if (ushorts[2] > 500) {
                                RAlarmValue.Value = 500;
                            } else {
                                RAlarmValue.Value = ushorts[2];
                            }
                        }
                        if (ushorts[4] == 0 && !RadioRealMode.Checked) {
                            // Resetting the flag first makes the CheckedChanged handler only
                            // record this device-reported mode instead of writing it back.
                            controlModeFlag = -1;
                            RadioRealMode.Checked = true;
                        }
                        else if (ushorts[4] == 1 && !RadioControlMode.Checked) {
                            controlModeFlag = -1;
                            RadioControlMode.Checked = true;
                        }
                        if (LineRValue.Value != ushorts[5] && editType != "LR") {
                            // Word 5 is in tenths: 57 becomes 5.7, matching the box's one decimal
                            // place.
                            LineRValue.Value = (decimal)(ushorts[5] / 10.0);
                        }
                        if (IAlarmValue.Value != ushorts[8] && editType != "I") {
                            IAlarmValue.Value = ushorts[8];
                        }
                        string temperatureText = "";
                        // Values above 1000 are shown as negative after removing the 1000 offset:
                        // 1125 gives "-12.5", while 253 gives "25.3".
                        if (ushorts[11] > 1000) {
                            temperatureText = "-" + ((ushorts[11] - 1000) / 10.0).ToString("0.0");
                        } else {
                            temperatureText = (ushorts[11] / 10.0).ToString("0.0");
                        }
                        if (DTValue.Text != temperatureText) {
                            DTValue.Text = temperatureText;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the edited name into siteName, detaches both handlers so the closed form gets no
        /// more port or polling events, and stops polling.
        /// </summary>
        private void Form4_FormClosing(object sender, FormClosingEventArgs e)  {
            siteName = SiteName.Text;
            // 取消事件订阅（释放资源很重要）
            serial.PortStatusChanged -= Serial_PortStatusChanged;
            if (pollingSingle != null) {
                pollingSingle.PutDataReceived -= Serial_DataReceived;
                pollingSingle?.StopPollingAsync();
            }
            // Lets already queued UI messages run now, such as pending BeginInvoke calls from
            // Serial_DataReceived; those calls check IsDisposed first.
            Application.DoEvents();
        }

        /// <summary>
        /// Acts only for the radio that became checked, so the unchecked partner's event does
        /// nothing. A user change sends code 0x05 with payload 0x0001.
        /// </summary>
        private void RadioControlMode_CheckedChanged(object sender, EventArgs e) {
            if (RadioControlMode.Checked) {
                // 表示首次渲染UI
                if (controlModeFlag == -1) {
                    controlModeFlag = 1;
                } else {
                    Serial_sendData(0x05, new byte[] { 0x00, 0x01 }, true, 1000);
                }
            }
        }

        /// <summary>
        /// Mirrors RadioControlMode_CheckedChanged with payload 0x0000; both share controlModeFlag.
        /// </summary>
        private void RadioRealMode_CheckedChanged(object sender, EventArgs e) {
            if (RadioRealMode.Checked) {
                // 表示首次渲染UI
                if (controlModeFlag == -1) {
                    controlModeFlag = 0;
                } else { 
                    Serial_sendData(0x05, new byte[] { 0x00, 0x00 }, true, 1000);
                }
            }
        }

        /// <summary>
        /// The focus events of the three numeric boxes set and clear editType.
        /// </summary>
        private void RAlarmValue_Enter(object sender, EventArgs e) {
            editType = "R";
        }
        private void IAlarmValue_Enter(object sender, EventArgs e) {
            editType = "I";
        }

        private void LineRValue_Enter(object sender, EventArgs e) {
            editType = "LR";
        }
        private void RAlarmValue_Leave(object sender, EventArgs e) {
            editType = "";
        }
        private void IAlarmValue_Leave(object sender, EventArgs e) {
            editType = "";
        }

        private void LineRValue_Leave(object sender, EventArgs e) {
            editType = "";
        }

        /// <summary>
        /// Disables the controls, then sends through pollingSingle, passing 0x06 as the fourth
        /// argument when isSet is true and 0x03 when false. Codes 0x0A and 0x0B come from the two
        /// self-check buttons; the rest are value or mode writes.
        /// </summary>
        private async void Serial_sendData(byte code, byte[] data, bool isSet=true, int timeoutMs = 1000) { 
            ChangeButtonStatus(false);
            if (isSet) { 
                bool isSuccess = await pollingSingle.SendSettingCommandAsync(devicesSingle[0].Address, code, data, 0x06, timeoutMs);
                if (isSuccess) {
                    // A successful self-check write does not restart polling here: after 3 s the
                    // timer calls this method again with isSet false, and that call reports the
                    // outcome and restarts polling.
                    if (code == 0x0A || code == 0x0B) {
                        Utils.ShowNonBlockingMessage(LanguageManager.GetString("Form4_Checking"), 3000);
                        // 创建3秒定时器
                        var timeCheck = new System.Windows.Forms.Timer { Interval = 3000, Enabled = false };
                        // Serial_sendData returns at its first await, so Stop runs right after the
                        // second send starts and the timer fires once.
                        timeCheck.Tick += (s, e) => { 
                            Serial_sendData(code, data, false, 1000);
                            timeCheck.Stop();
                        };
                        timeCheck.Start();
                        return;
                    } else {
                        MessageBox.Show(LanguageManager.GetString("Message_EditSuccess"));
                    }
                } else {
                    // 编辑失败 
                    if (code == 0x05) {
                        // Clearing the flag makes the next radio change only record the mode
                        // rather than send it.
                        controlModeFlag = -1;
                    }
                    if (code == 0x0A || code == 0x0B) {
                        MessageBox.Show(LanguageManager.GetString("Form4_CheckFail"));
                    } else {
                        MessageBox.Show(LanguageManager.GetString("Message_EditFail"));
                    }
                }
 
            } else { 
                // Second stage of a self-check, reached only from the timer above.
                bool isSuccess = await pollingSingle.SendSettingCommandAsync(devicesSingle[0].Address, code, data, 0x03, timeoutMs);
                if (isSuccess) {
                    // 自检成功 
                    switch (code) {
                        case 0x0A:
                            MessageBox.Show(LanguageManager.GetString("Form4_SelfCheck_5Dot1RTrue"));
                            break;
                        case 0x0B:
                            MessageBox.Show(LanguageManager.GetString("Form4_SelfCheck_36RTrue"));
                            break;
                    }
                } else {
                    // 自检失败 
                    switch (code) {
                        case 0x0A:
                            MessageBox.Show(LanguageManager.GetString("Form4_SelfCheck_5Dot1RFalse"));
                            break;
                        case 0x0B:
                            MessageBox.Show(LanguageManager.GetString("Form4_SelfCheck_36RFalse"));
                            break;
                    }
                }
            }
            // Every path except the self-check write restarts polling, unless the window has
            // closed meanwhile. The controls return 2 s later.
            if (this.IsDisposed)
                return;
            pollingSingle.StartPolling();
            await Task.Delay(2000);
            ChangeButtonStatus(true);
        }

        private void ButtonSetRAlarm_Click(object sender, EventArgs e) {
            // Each box's decimal goes through Utils.decimalToUshortBytes; this one is sent with
            // code 0x03, the current alarm with 0x09.
            byte[] RAlarmInput = Utils.decimalToUshortBytes(RAlarmValue.Value);
            Serial_sendData(0x03, RAlarmInput, true, 1000);
        }

        private void ButtonSetIAlarm_Click(object sender, EventArgs e) {
            byte[] IAlarmInput = Utils.decimalToUshortBytes(IAlarmValue.Value);
            Serial_sendData(0x09, IAlarmInput, true, 1000);
        }

        private void ButtonSetLineR_Click(object sender, EventArgs e) {
            // Scaled by ten to undo the tenths shown in the box: 5.7 is sent as 57, with code
            // 0x06.
            byte[] LineRinput = Utils.decimalToUshortBytes(LineRValue.Value * 10);
            Serial_sendData(0x06, LineRinput, true, 1000);
        }

        private void Button5Dot1R_Click(object sender, EventArgs e) {
            byte[] SelfCheckInput = new byte[] { 0x00, 0x01 };
            // Self-checks get a 3000 ms timeout instead of the 1000 ms used for other writes.
            Serial_sendData(0x0A, SelfCheckInput, true, 3000);
        }

        private void Button36R_Click(object sender, EventArgs e) {
            byte[] SelfCheckInput = new byte[] { 0x00, 0x01 };
            Serial_sendData(0x0B, SelfCheckInput, true, 3000);
        }

        /// <summary>
        /// Toggles every command control together; used to lock the form while a command is in
        /// flight or the port is closed.
        /// </summary>
        private void ChangeButtonStatus(bool enabled) {
            Button5Dot1R.Enabled = enabled;
            Button36R.Enabled = enabled;
            ButtonSetRAlarm.Enabled = enabled;
            ButtonSetIAlarm.Enabled = enabled;
            ButtonSetLineR.Enabled = enabled;
            RadioRealMode.Enabled = enabled;
            RadioControlMode.Enabled = enabled;
            ButtonHistory.Enabled = enabled;
        }

        private void ButtonHistory_Click(object sender, EventArgs e)
        {
            // Polling is paused while the modal history window for this address is open and
            // resumed when it closes; with pollingSingle null both calls are skipped.
            pollingSingle?.StopPollingAsync();
            using (var his = new FormHistory((byte)siteUrl))
            {
                his.ShowDialog();
                pollingSingle?.StartPolling();
            }
        }
    }
}

/*
 * Configures a device over a shared serial port. It reads and writes a 4G destination (IP, port
 * and report interval) and a user/password pair, sends a reset command, and reads a number from
 * three Modbus holding registers. Each request writes its bytes, appends a tag to codeList and
 * starts timer1. A reply is assembled in Serial_DataReceived and passed to dealReceiveData, which
 * removes the head tag and fills the fields; if the timer ticks first, Timer1_Tick removes the tag
 * and reports a time-out. The six action buttons stay disabled while requests are pending and come
 * back once codeList is empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace FENDARIA
{
    public partial class Form6 : Form
    {
        /// <summary>
        /// Supplied by the caller. Its two events are subscribed in the constructor and detached in
        /// Form6_FormClosing.
        /// </summary>
        private SerialManager serial;
        /// <summary>
        /// Reply time-out. It is created in Form6_Load only when the port is open, so it stays null
        /// otherwise; that is why most calls use ?.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Holds partial reply bytes until a frame is complete. It is replaced with a fresh
        /// 255-byte array after each complete frame or discarded frame.
        /// </summary>
        private byte[] receiveData = new byte[255];
        /// <summary>
        /// Number of valid bytes at the start of receiveData.
        /// </summary>
        private int receiveCount = 0;
        /// <summary>
        /// FIFO of tags for requests still awaiting a reply: getport, getuser, getDNum, setport,
        /// setUser or resetUser. Every incoming frame belongs to the head tag, which is removed by
        /// dealReceiveData on a reply or by Timer1_Tick on a time-out.
        /// </summary>
        private List<string> codeList = new List<string>();
        /// <summary>
        /// Last values read from or sent to the device. SetInfo compares the text boxes against
        /// these and writes only if something differs; a get time-out sets them to null so any
        /// later input counts as changed.
        /// </summary>
        private string ipAddr = string.Empty;
        private string portNum = string.Empty;
        private string userName = string.Empty;
        private string password = string.Empty;
        /// <summary>
        /// Report interval in minutes, as last read or sent.
        /// </summary>
        private int intervalTime;

        /// <summary>
        /// Hooks this form to the serial events. Both handlers must be removed again when the form
        /// closes, as Form6_FormClosing does.
        /// </summary>
        public Form6(SerialManager serial)
        {
            InitializeComponent();
            InitializeLanguage();
            this.serial = serial;
            serial.DataReceived += Serial_DataReceived;
            serial.PortStatusChanged += Serial_PortStatusChanged;
        }
        /// <summary>
        /// Only a close changes the UI here: it disables all six action buttons through Invoke. A
        /// reopen leaves them disabled until the form is opened again.
        /// </summary>
        private void Serial_PortStatusChanged(bool isOpen)
        {
            if (!isOpen)
            {
                this.Invoke(new Action(() =>
                {
                    Set4GInfoButton.Enabled = false;
                    buttonGet.Enabled = false;
                    SetUserInfoButton.Enabled = false;
                    buttonGet1.Enabled = false;
                    resetUserInfoButton.Enabled = false;
                    buttonGetDNum.Enabled = false;
                }));
            }
        }
        private void InitializeLanguage()
        {
            // Picks the language from the current UI culture name, such as "zh-CN", then applies
            // its strings to this form's controls.
            LanguageManager.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
            LanguageManager.ApplyLanguageToForm(this);
        }
        private void Form6_Load(object sender, EventArgs e)
        {
            // With the port closed, the form still opens but with every action disabled, and it
            // returns before timer1 exists.
            if (!serial.IsOpen)
            {
                MessageBox.Show(LanguageManager.GetString("Message_PortColse"));
                Set4GInfoButton.Enabled = false;
                buttonGet.Enabled = false;
                SetUserInfoButton.Enabled = false;
                buttonGet1.Enabled = false;
                resetUserInfoButton.Enabled = false;
                buttonGetDNum.Enabled = false;
                return;
            }

            // Two seconds is the allowed wait for each reply. Enabled is false, so it only runs
            // once a request starts it.
            timer1 = new System.Windows.Forms.Timer
            {
                Interval = 2000,
                Enabled = false,
            };
            timer1.Tick += Timer1_Tick;
        }
        private void buttonGet_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageManager.GetString("Message_SureOneCon"), LanguageManager.GetString("Message_Notice"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Type 1 reads the 4G destination into the upper panel.
                Serial_GetDeviceInfo(1);
            }
        }
        private void buttonGet1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageManager.GetString("Message_SureOneCon"), LanguageManager.GetString("Message_Notice"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Type 2 reads the user name and password into the middle panel.
                Serial_GetDeviceInfo(2);
            }
        }
        /// <summary>
        /// Disables all actions first, so no second request can be queued while this one waits.
        /// Then it writes one request for the given type, appends its tag and starts the reply
        /// timer.
        /// </summary>
        private void Serial_GetDeviceInfo(int type)
        {
            Set4GInfoButton.Enabled = false;
            buttonGet.Enabled = false;
            SetUserInfoButton.Enabled = false;
            buttonGet1.Enabled = false;
            buttonGetDNum.Enabled = false;
            resetUserInfoButton.Enabled = false;
            if (type == 1)
            {
                // Text commands end in CR LF, and the reply is expected to end in LF; see
                // Serial_DataReceived.
                byte[] request = AddEnter(Encoding.UTF8.GetBytes("get dst=?"));
                serial.Port.Write(request, 0, request.Length);
                Console.WriteLine("发送post");
                codeList.Add("getport");
            }
            else if (type == 2)
            {
                byte[] request = AddEnter(Encoding.UTF8.GetBytes("get user="));
                serial.Port.Write(request, 0, request.Length);
                Console.WriteLine("发送user");
                codeList.Add("getuser");
            }
            else if (type == 3)
            {
                // ValueAddr is limited to 1–255, so the cast to byte keeps the value.
                byte address = (byte)decimal.Truncate(ValueAddr.Value);
                // Address, function 0x03, start register 0x000D and register count 3, followed by
                // two zero bytes, before CRC16.AddCRC. Three registers give six data bytes, which
                // dealReceiveData reads as data[0] to data[5].
                byte[] request = new byte[]
                {
                    address,0x03,0x00,0x0D,0x00,0x03,0x00,0x00
                };
                request = CRC16.AddCRC(request);
                serial.Port.Write(request, 0, request.Length);
                Console.WriteLine("发送getDNum：" + ValueAddr.Value.ToString());
                codeList.Add("getDNum");
            }

            // Restarts the two-second window from this write.
            timer1?.Start();
        }
        /// <summary>
        /// Joins serial chunks into whole replies. Modbus replies are judged by length; text
        /// replies are cut at a line feed.
        /// </summary>
        private void Serial_DataReceived(byte[] chunk)
        {
            // Handled on the window's thread, as Timer1_Tick is, so a reply and a time-out never
            // take the head of codeList at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => Serial_DataReceived(chunk)));
                return;
            }
            // Bytes that arrive with no request pending are dropped, and the buffer is left
            // untouched.
            if (codeList.Count == 0)
            {
                return;
            }
            Console.WriteLine(BitConverter.ToString(chunk));
            int len = chunk.Length;
            // The head tag decides the framing, because a Modbus reply has no line terminator.
            if (codeList[0] == "getDNum")
            {
                byte address = (byte)decimal.Truncate(ValueAddr.Value);
                Array.Copy(chunk, 0, receiveData, receiveCount, chunk.Length);
                receiveCount += chunk.Length;
                // A Modbus RTU reply is address, function code, byte count, data, then two CRC
                // bytes, so a complete frame has byte count = received length − 5. A wrong address
                // or function code (once it has arrived), or more bytes than the count announces,
                // throws away everything buffered so far.
                if (receiveData[2] < receiveCount - 5 || receiveData[0] != address || (receiveCount > 1 && receiveData[1] != 0x03))
                {
                    Console.WriteLine("数据格式错误-----");
                    receiveCount = 0;
                    receiveData = new byte[255];
                }

                // The frame is complete when the byte count equals received length − 5. For the
                // 3-register read, after "01 03 06" receiveCount is 3 and 6 ≠ −2, so the code
                // waits; after all 11 bytes, 6 = 11 − 5, and the frame is taken.
                if (receiveData[2] == (receiveCount - 5)
                    && receiveData[0] == address
                    && receiveData[1] == 0x03)
                {
                    // Copies exactly the frame bytes and resets the buffer before handling, so the
                    // next reply starts at index 0.
                    byte[] reply = new byte[receiveCount];
                    Array.Copy(receiveData, 0, reply, 0, receiveCount);
                    receiveCount = 0;
                    receiveData = new byte[255];
                    if (!this.IsDisposed)
                    {
                        dealReceiveData(reply);
                    }
                }
            }
            else
            {
                // 10 is the LF byte. For example, chunks "OK\r" then "\n" are buffered and then
                // joined into the reply "OK\r\n".
                if (chunk[len - 1] != 10)
                {
                    Array.Copy(chunk, 0, receiveData, receiveCount, chunk.Length);
                    receiveCount += chunk.Length;
                }
                else
                {
                    // Builds the reply from the buffered bytes followed by this last chunk.
                    byte[] reply = new byte[receiveCount + chunk.Length];
                    Array.Copy(receiveData, 0, reply, 0, receiveCount);
                    Array.Copy(chunk, 0, reply, receiveCount, chunk.Length);
                    receiveCount = 0;
                    receiveData = new byte[255];
                    if (!this.IsDisposed)
                    {
                        dealReceiveData(reply);
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the window's thread, so these Invoke calls execute at once. It stops the timer
        /// and removes the head tag, then restarts the timer if more requests are pending, giving
        /// the next one a full two seconds. It then acts on the reply according to the removed tag.
        /// </summary>
        private void dealReceiveData(byte[] bytes)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                timer1?.Stop();
            }));
            Console.WriteLine(codeList[0] + "收到回复" + string.Format("{0:HH: mm: ss.fff}", DateTime.Now));
            string code = codeList[0];
            codeList.RemoveAt(0);
            if (codeList.Count > 0)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    timer1?.Start();
                }));
            }

            // A binary Modbus reply is also decoded here. It only needs to be non-empty to reach
            // its own branch below.
            string str = Encoding.UTF8.GetString(bytes);
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            Console.WriteLine("接收ascii数据：" + str);
            Console.WriteLine("接收hex数据：" + BitConverter.ToString(bytes));
            if (code == "getport")
            {
                if (!TextIPUrl.IsDisposed && !TextPortNum.IsDisposed && !IntervalTime.IsDisposed)
                {
                    // Fields 1 to 3 after splitting on commas are IP, port and interval; field 0
                    // is skipped. With fewer than four fields the boxes show "Err", and the cached
                    // values keep their old contents.
                    var datasIp = str.Split(',');
                    if (datasIp.Length < 4)
                    { 
                        TextIPUrl?.Invoke(new Action(() => { TextIPUrl.Text = "Err"; }));
                        TextPortNum?.Invoke(new Action(() => { TextPortNum.Text = "Err"; }));
                        IntervalTime?.Invoke(new Action(() => { IntervalTime.Value = 0; }));
                    }
                    else
                    {
                        TextIPUrl?.Invoke(new Action(() => { TextIPUrl.Text = datasIp[1]; }));
                        TextPortNum?.Invoke(new Action(() => { TextPortNum.Text = datasIp[2]; }));
                        IntervalTime?.Invoke(new Action(() => { IntervalTime.Value = Convert.ToInt32(datasIp[3]); }));
                        ipAddr = datasIp[1];
                        portNum = datasIp[2];
                        intervalTime = Convert.ToInt32(datasIp[3]);
                    }
                }   
            }
            else if (code == "getuser")
            {
                if (!TextUserName.IsDisposed && !TextPassword.IsDisposed)
                {
                    // Splitting on double quotes: "abc","xyz" gives ["", "abc", ",", "xyz", ""],
                    // so index 1 is the user name and index 3 is the password. No quote at all
                    // means the whole reply is the name and the password is blank; two or three
                    // pieces show "Err".
                    var datasUser = str.Split('"');
                    if (datasUser.Length < 4 && datasUser.Length > 1)
                    {
                        TextUserName?.Invoke(new Action(() => { TextUserName.Text = "Err"; }));
                        TextPassword?.Invoke(new Action(() => { TextPassword.Text = "Err"; }));
                    }
                    else if (datasUser.Length == 1)
                    {
                        TextUserName?.Invoke(new Action(() => { TextUserName.Text = datasUser[0]; }));
                        TextPassword?.Invoke(new Action(() => { TextPassword.Text = ""; }));
                        userName = datasUser[0];
                        password = "";
                    }
                    else
                    {
                        TextUserName?.Invoke(new Action(() => { TextUserName.Text = datasUser[1]; }));
                        TextPassword?.Invoke(new Action(() => { TextPassword.Text = datasUser[3]; }));
                        userName = datasUser[1];
                        password = datasUser[3];
                    }                    
                }
            }
            else if (code == "setport")
            {
                this.Invoke(new Action(() =>
                {
                    // Shows the device's own answer for three seconds, with each run of line
                    // breaks turned into a period.
                    Utils.ShowNonBlockingMessage(Regex.Replace(str, @"[\r\n\u2028\u2029]+", "."), 3000);
                }));
            }
            else if (code == "setUser")
            {
                this.Invoke(new Action(() =>
                {
                    Utils.ShowNonBlockingMessage(Regex.Replace(str, @"[\r\n\u2028\u2029]+", "."), 3000);
                }));
            }
            else if (code == "getDNum")
            {
                this.Invoke(new Action(() =>                
                {
                    // The three big-endian registers form the number. The first is printed as 4
                    // digits (0 becomes "2800"), the second as 2 digits (0 becomes "25") and the
                    // third as 4 digits. For example, data 00 00 00 00 00 2A gives "2800" + "25" +
                    // "0042" = "2800250042".
                    if (ModbusResponseParser.TryParseResponse(bytes, out byte slaveAddress, out byte[] data))
                    {
                        string snPrefix = (ushort)(data[0] << 8 | data[1]) == 0 ? "2800" : ((ushort)(data[0] << 8 | data[1])).ToString("0000");
                        string digit1 = (ushort)(data[2] << 8 | data[3]) == 0 ? "25" : ((ushort)(data[2] << 8 | data[3])).ToString("00");
                        string number = ((ushort)(data[4] << 8 | data[5])).ToString("0000");
                        TextDNum.Text = $"{snPrefix}{digit1}{number}";
                    }
                    else
                    {
                        Utils.ShowNonBlockingMessage(LanguageManager.GetString("Message_DataCheckErr"), 3000);
                    }
                }));
            }
            else if (code == "resetUser")
            {
                this.Invoke(new Action(() =>
                {
                    Utils.ShowNonBlockingMessage(Regex.Replace(str, @"[\r\n\u2028\u2029]+", "."), 3000);
                }));
            }
            // Actions come back only when no request is left in the queue.
            if (codeList.Count == 0)
            {
                this.Invoke(new Action(() =>
                {
                    buttonGet.Enabled = true;
                    Set4GInfoButton.Enabled = true;
                    buttonGet1.Enabled = true;
                    SetUserInfoButton.Enabled = true;
                    buttonGetDNum.Enabled = true;
                    resetUserInfoButton.Enabled = true;
                }));
            }
            Console.WriteLine("codeList.Count：" + codeList.Count);
        }
        /// <summary>
        /// Sends one write: type 1 sends the destination, type 2 the user and password, type 3 the
        /// reset. Types 1 and 2 write only when the input differs from the cached values, and the
        /// cache is updated as soon as the command is sent, before any reply. If the device does
        /// not answer, Timer1_Tick reads the value back.
        /// </summary>
        private void SetInfo(int type)
        {
            if (type == 1)
            {
                if (TextIPUrl.Text.Trim().Length == 0 || TextPortNum.Text.Trim().Length == 0)
                {
                    MessageBox.Show(LanguageManager.GetString("Message_inputIsNone"));
                    return;
                }
                // Truncated to whole minutes; the control's maximum of 2000 fits a ushort.
                ushort interval = Convert.ToUInt16(decimal.Truncate(IntervalTime.Value));
                if (TextIPUrl.Text != ipAddr || TextPortNum.Text != portNum || interval != intervalTime)
                {
                    Set4GInfoButton.Enabled = false;
                    buttonGet.Enabled = false;
                    SetUserInfoButton.Enabled = false;
                    buttonGet1.Enabled = false;
                    resetUserInfoButton.Enabled = false;
                    buttonGetDNum.Enabled = false;
                    string info = $"dst=86-99," + TextIPUrl.Text.Trim() + "," + TextPortNum.Text.Trim() + "," + interval;
                    var data = AddEnter(Encoding.UTF8.GetBytes(info));
                    Console.WriteLine("设置IP和间隔:" + BitConverter.ToString(data));
                    serial.Port.Write(data, 0, data.Length);
                    codeList.Add("setport");
                    ipAddr = TextIPUrl.Text;
                    portNum = TextPortNum.Text;
                    intervalTime = interval;
                }
            }
            else if (type == 2)
            {
                // After trimming, the user name must be 1–13 characters and the password 1–15.
                if (TextUserName.Text.Trim().Length > 13 || TextUserName.Text.Trim().Length == 0)
                {
                    MessageBox.Show(LanguageManager.GetString("Message_userCount"));
                    return;
                }
                if (TextPassword.Text.Trim().Length > 15 || TextPassword.Text.Trim().Length == 0)
                {
                    MessageBox.Show(LanguageManager.GetString("Message_passCount"));
                    return;
                }
                if (TextUserName.Text != userName || TextPassword.Text != password)
                {
                    Set4GInfoButton.Enabled = false;
                    buttonGet.Enabled = false;
                    SetUserInfoButton.Enabled = false;
                    buttonGet1.Enabled = false;
                    resetUserInfoButton.Enabled = false;
                    buttonGetDNum.Enabled = false;
                    // For example, abc/xyz is sent as User/Pwd:"abc","Pwd":"xyz" plus CR LF.
                    string info = "User/Pwd:\"" + TextUserName.Text.Trim() + "\",\"Pwd\":\"" + TextPassword.Text.Trim() + "\"";
                    var data = AddEnter(Encoding.UTF8.GetBytes(info));
                    serial.Port.Write(data, 0, data.Length);
                    codeList.Add("setUser");
                    userName = TextUserName.Text.Trim();
                    password = TextPassword.Text.Trim();
                    Console.WriteLine("设置账户:" + userName);
                }
            }
            else if (type == 3)
            {
                Set4GInfoButton.Enabled = false;
                buttonGet.Enabled = false;
                SetUserInfoButton.Enabled = false;
                buttonGet1.Enabled = false;
                resetUserInfoButton.Enabled = false;
                buttonGetDNum.Enabled = false;
                // The reset is sent with no change check, every time it is confirmed.
                string info = "reset mqtt";
                var data = AddEnter(Encoding.UTF8.GetBytes(info));
                serial.Port.Write(data, 0, data.Length);
                codeList.Add("resetUser");
                userName = TextUserName.Text.Trim();
                password = TextPassword.Text.Trim();
                Console.WriteLine("重置账户:");
            }

            // If nothing was queued, the timer's next tick finds codeList empty, stops itself and
            // enables the buttons.
            timer1.Start();
            if (codeList.Count == 0)
            {
                MessageBox.Show(LanguageManager.GetString("Message_NoChange"));
            }
        }

        private void Set4GInfoButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageManager.GetString("Message_SureOneCon"), LanguageManager.GetString("Message_Notice"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SetInfo(1);
            }
        }
        private void SetUserInfoButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageManager.GetString("Message_SureOneCon"), LanguageManager.GetString("Message_Notice"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SetInfo(2);
            }
        }
        /// <summary>
        /// Returns a copy that is two bytes longer with CR (0x0D) and LF (0x0A) at the end; a
        /// 9-byte command becomes 11 bytes.
        /// </summary>
        private byte[] AddEnter(byte[] byteArray)
        {
            byte[] newByteArray = new byte[byteArray.Length + 2];
            Array.Copy(byteArray, 0, newByteArray, 0, byteArray.Length);
            newByteArray[newByteArray.Length - 2] = 0x0D;
            newByteArray[newByteArray.Length - 1] = 0x0A;
            return newByteArray;
        }

        private void Form6_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a request is pending and the actions are disabled, so a
            // late reply cannot touch a closed form.
            if (codeList.Count > 0 && !Set4GInfoButton.Enabled)
            {
                e.Cancel = true;
                return;
            }
            timer1?.Stop();
            // Lets window messages that were already posted run before the serial handlers are
            // detached.
            Application.DoEvents();
            serial.DataReceived -= Serial_DataReceived;
            serial.PortStatusChanged -= Serial_PortStatusChanged;
            timer1?.Dispose();
            timer1 = null;
        }

        /// <summary>
        /// Runs when two seconds pass with no reply. It removes the head tag and reports by kind. A
        /// failed get clears its fields and sets the cache to null. A failed write, including
        /// resetUser because its tag contains "set", shows an edit failure and reads the value back
        /// so the fields match the device again.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (codeList.Count > 0)
            {
                Console.WriteLine(codeList[0] + "没收到");
                string code = codeList[0];
                codeList.RemoveAt(0);
                this.Invoke(new Action(() =>
                {
                    if (code == "getport")
                    {
                        TextIPUrl.Text = "";
                        TextPortNum.Text = "";
                        IntervalTime.Value = 0;
                        ipAddr = null;
                        portNum = null;
                        intervalTime = 0;
                        Utils.ShowNonBlockingMessage(LanguageManager.GetString("Message_TimeOut"), 3000);
                    }
                    else if (code == "getuser")
                    {
                        TextUserName.Text = "";
                        TextPassword.Text = "";
                        userName = null;
                        password = null;
                        Utils.ShowNonBlockingMessage(LanguageManager.GetString("Message_TimeOut"), 3000);
                    } 
                    else if (code == "getDNum")
                    {
                        TextDNum.Text = "";
                        Utils.ShowNonBlockingMessage(LanguageManager.GetString("Message_TimeOut"), 3000);
                    }
                    else if (code.Contains("set"))
                    {
                        Utils.ShowNonBlockingMessage(LanguageManager.GetString("Message_EditFail"), 3000);
                        // One-shot helper: it stops and disposes itself on its first tick. It
                        // starts the follow-up read only after this handler has finished.
                        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                        t.Interval = 10; // 立即执行
                        t.Tick += (s, et) =>
                        {
                            if (code == "setport")
                            {
                                Serial_GetDeviceInfo(1);
                            }
                            else if (code == "setUser")
                            {
                                Serial_GetDeviceInfo(2);
                            }
                            else if (code == "resetUser")
                            {
                                Serial_GetDeviceInfo(2);
                            }
                            t.Stop();
                            t.Dispose();
                        };
                        t.Start();
                    }
                }));

                // If requests are still pending, the timer keeps running and gives the next tag
                // another two seconds.
                if (codeList.Count == 0)
                {
                    timer1.Stop();
                    this.Invoke(new Action(() =>
                    {
                        buttonGet.Enabled = true;
                        Set4GInfoButton.Enabled = true;
                        buttonGet1.Enabled = true;
                        SetUserInfoButton.Enabled = true;
                        resetUserInfoButton.Enabled = true;
                        buttonGetDNum.Enabled = true;
                    }));
                }
            }
            else
            {
                // A tick with nothing pending only stops the timer and re-enables every action.
                timer1.Stop();
                buttonGet.Enabled = true;
                Set4GInfoButton.Enabled = true;
                buttonGet1.Enabled = true;
                SetUserInfoButton.Enabled = true;
                resetUserInfoButton.Enabled = true;
                buttonGetDNum.Enabled = true;
            }
        }

        /// <summary>
        /// Toggles password masking. The symbol shows the state: "—" means masked and "○" means
        /// visible.
        /// </summary>
        private void ShowText_Click(object sender, EventArgs e)
        {
            if (TextPassword.UseSystemPasswordChar)
            {
                TextPassword.UseSystemPasswordChar = false;
                ShowText.Text = "○";
            }
            else if (!TextPassword.UseSystemPasswordChar)
            {
                TextPassword.UseSystemPasswordChar = true;
                ShowText.Text = "—";
            }
        }

        private void buttonGetDNum_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageManager.GetString("Message_SureOneCon"), LanguageManager.GetString("Message_Notice"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Refuses to send when the address field text is blank.
                if (ValueAddr.Text.Trim().Length == 0)
                {
                    Utils.ShowNonBlockingMessage(LanguageManager.GetString("Message_inputIsNone"), 3000);
                    return;
                }
                Serial_GetDeviceInfo(3);
            }
        }

        private void resetUserInfoButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageManager.GetString("Message_SureOneCon"), LanguageManager.GetString("Message_Notice"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Sends "reset mqtt" after the usual single-device confirmation.
                SetInfo(3);
            }
        }
    }
}

/*
 * Runs a WinForms window for RS-485 devices on a shared serial port: it scans addresses 1 to 255
 * for devices that answer, reads single values from one chosen device, and changes a device's
 * address. The scan runs through PollingManager, whose data event feeds Serial_DataReceived; while
 * polling runs, each reply adds a found address to the list, the combo box and the table. Outside
 * a scan, each query button sends one Modbus frame through Serial_SendData, queues a text tag in
 * codeList and starts the one-second replyTimer. A reply pops the oldest tag and decodes the data
 * by that tag, while a timer tick treats the tag as unanswered. The address change chains the tags
 * "0203", "0203new" and "0206" across both paths, and Form5_Load must run with the port open
 * because it creates the timer and poller that the handlers use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text;


namespace FENDARIA
{
    /// <summary>
    /// The SerialManager comes from the caller; the form subscribes to its port-status event in
    /// Form5_Load, unsubscribes in Form5_FormClosing, and writes query frames straight to its Port.
    /// </summary>
    public class Form5 : Form
    {
        
        private SerialManager serial;
        /// <summary>
        /// Scans the 255 devices built in Form5_Load; its IsRunning flag decides which branch of
        /// Serial_DataReceived handles a reply.
        /// </summary>
        private PollingManager pollingGet485Addr;
        /// <summary>
        /// Both are set from the poller's current indexes on each scan reply.
        /// </summary>
        private int deviceIndex;
        private int commandIndex;

        /// <summary>
        /// Addresses 1 to 255, one Device each, all sharing the single command list made in
        /// Form5_Load.
        /// </summary>
        List<Device> devices255=new List<Device>();

        /// <summary>
        /// Found addresses in reply order; item n-1 feeds table row n built by CreateUrlPanel, and
        /// the combo box gets the same values.
        /// </summary>
        private List<int> deviceAddrList = new List<int>(); // 485地址列表
        /// <summary>
        /// Reply window for query tags: a 1000 ms interval, started by each query and stopped
        /// whenever a reply pops a tag.
        /// </summary>
        private System.Windows.Forms.Timer replyTimer;
        /// <summary>
        /// Debounce timer for ComboBoxOldUrl text; it is replaced on every text change, so only the
        /// last one fires.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Pending query tags, oldest at index 0. A reply or a timer tick consumes index 0, and the
        /// tag text matches a case label in Serial_DataReceived.
        /// </summary>
        private List<string> codeList=new List<string>();
        /// <summary>
        /// Last address text that the readouts belong to; a change resets them to "---".
        /// </summary>
        private string preAddr = "";
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls are built before language strings are applied to them; event wiring waits for
        /// Form5_Load.
        /// </summary>
        public Form5(SerialManager serial)
        {
            InitializeComponent();
            InitializeLanguage();

            this.serial = serial;
            
        }
        /// <summary>
        /// Uses the current thread's UI culture name to pick the language, then relabels this
        /// form's controls.
        /// </summary>
        private void InitializeLanguage()
        {
            // 初始化语言设置
            var culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            LanguageManager.SetLanguage(culture.Name);
            
            // 应用语言到所有控件
            LanguageManager.ApplyLanguageToForm(this);
        }
        /// <summary>
        /// Handles only the port closing: the scan is stopped and all buttons are locked through
        /// Invoke on the window's thread.
        /// </summary>
        private void Serial_PortStatusChanged(bool isOpen)
        {
            if (!isOpen)
            {
                this.Invoke((MethodInvoker)(() => {
                    StopReadAddr();
                    ChangeAllButton(false);
                }));
            }
        }
        /// <summary>
        /// Builds one table row for the address at deviceAddrList[index - 1]; index is 1-based, so
        /// the address must already be in the list. Example: after the third find, index 3 shows
        /// deviceAddrList[2] and the controls get the suffix 3 in their names.
        /// </summary>
        private Panel CreateUrlPanel(int index)
        {

            Panel urlPanelItem = new Panel
            {
                BackColor = Color.Transparent,
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
                Location = new System.Drawing.Point(43, 11),
                Name = $"urlPanelItem{index}",
                Size = new System.Drawing.Size(190, 36),
                TabIndex = 2
            };

            Label urlLabel = new Label
            {
                BackColor = SystemColors.GradientInactiveCaption, 
                Location = new System.Drawing.Point(80, 4),
                Name = $"itemUrl{index}",
                Padding = new System.Windows.Forms.Padding(0,0,30,0),
                Size = new System.Drawing.Size(90, 27),
                TabIndex = 1,
                Text = deviceAddrList[index-1].ToString(),
                TextAlign = ContentAlignment.MiddleRight
            };

            Label label = new Label
            {
                AutoSize = true,
                Location = new System.Drawing.Point(15, 9),
                Name = $"itemLabel{index}",
                Size = new System.Drawing.Size(40, 16),
                TabIndex = 0,
                Text = LanguageManager.GetString("Form5RightBox_LabelOldUrl_Text")
            };




            urlPanelItem.Controls.Add(urlLabel);
            urlPanelItem.Controls.Add(label);

            return urlPanelItem;
        }

        /// <summary>
        /// Starts a fresh scan. The table is cleared even with the port closed; with it open, the
        /// previous addresses and the combo selection are dropped, polling starts, and only the
        /// stop button stays usable.
        /// </summary>
        private void ButtonReadUrls_Click(object sender, EventArgs e)
        {
            tableLayoutPanel1.Controls.Clear();
            if (serial?.IsOpen == true)
            {

                if (deviceAddrList?.Count > 0)
                {
                    deviceAddrList.Clear();
                    ComboBoxOldUrl.Items.Clear();
                    ComboBoxOldUrl.Text = "";
                }
                pollingGet485Addr.StartPolling();
                ChangeAllButton(false);
                ButtonStopRead.Enabled = true;
            }
        }
        /// <summary>
        /// Called by the poller with each address it reports. Shows scan progress and ends the scan
        /// when address 255, the last device, comes up or when ButtonStopRead has been disabled.
        /// Both branches do the same work; the first marshals to the label's thread.
        /// </summary>
        private void Serial_putCurrentDeviceAddress(int address)
        {
            if (LabelReadStatus.InvokeRequired)
            {
                
                LabelReadStatus.Invoke((MethodInvoker)(() =>
                {
                    
                    LabelReadStatus.Text = LanguageManager.GetString("Form5SearchBox_SearchAt") + $"{address}...";
                    //当地址等于255 或者 按下停止查询按钮
                    if (address == 255 || !ButtonStopRead.Enabled)
                    {
                        LabelReadStatus.Text = LanguageManager.GetString("Form5SearchBox_SearchOver");
                        StopReadAddr();
                    }
                }));
            }else
            {
                
                LabelReadStatus.Text = LanguageManager.GetString("Form5SearchBox_SearchAt") + $"{address}...";
                //当地址等于255 或者 按下停止查询按钮
                if (address == 255 || !ButtonStopRead.Enabled)
                {
                    LabelReadStatus.Text = LanguageManager.GetString("Form5SearchBox_SearchOver");
                    StopReadAddr();
                }
            }
            
        }
        /// <summary>
        /// Receives every reply from the poller. During a scan, each parsed reply with an address
        /// from 1 to 255 is a found device. Otherwise the reply answers the oldest tag in codeList,
        /// and a reply that arrives with no tag pending is dropped.
        /// </summary>
        private void Serial_DataReceived(byte[] response)
        {

            if (pollingGet485Addr?.IsRunning == true)
            {
                byte address;
                byte[] data;
                if (!ModbusResponseParser.TryParseResponse(response, out address, out data)) return;

                deviceIndex =  pollingGet485Addr.CurrentDeviceIndex;
                commandIndex =  pollingGet485Addr.CurrentCommandIndex;

                //接受到485地址
                if(address >=1 && address <= 255)
                {
                    // Added on the window's thread so the list, the combo box and the table grow
                    // together; CreateUrlPanel reads the address that was just added.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        deviceAddrList.Add(address);
                        ComboBoxOldUrl.Items.Add(address);
                        Panel urlPanelItem = CreateUrlPanel(deviceAddrList.Count);
                        tableLayoutPanel1.Controls.Add(urlPanelItem);
                        // Each find adds one absolute row of 45 pixels.
                        tableLayoutPanel1.RowCount = tableLayoutPanel1.RowCount + 1;
                        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));

                        
                    }));
                }
            }else
            {
                if(codeList.Count== 0)
                {
                    return ;
                }
                // The tag is taken on the window's thread, as ReplyTimer_Tick takes it, so the two
                // never take the same tag.
                string command = null;
                this.Invoke((MethodInvoker)(() =>
                {
                    replyTimer.Stop();
                    if (codeList.Count > 0)
                    {
                        command = codeList[0];
                        codeList.RemoveAt(0);
                    }
                }));
                // A null command means codeList was emptied before the Invoke ran.
                if (command == null) return;
                Console.WriteLine(command + "收到回复" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString());

                byte address;
                byte[] data;
                if (!ModbusResponseParser.TryParseResponse(response, out address, out data)) return;

                // 按 2 字节一组解析为 ushort
                int count = data.Length / 2;
                // Words are read from response rather than from data, starting at byte 3, after
                // the address, function and byte-count bytes; count still comes from data's
                // length. Example: bytes 3 and 4 of 0x01 0xF4 give 500.
                ushort[] dataWords = new ushort[count];

                for (int i = 0; i < count; i++)
                {
                    // 响应中数据是从第 3 字节（索引 3）开始
                    int offset = 3 + i * 2;

                    // 大端转 ushort：高字节在前
                    dataWords[i] = (ushort)((response[offset] << 8) | response[offset + 1]);

                }
                switch (command)
                {
                    // Step two of the address change. The old address has answered, so the same
                    // register is now read at the new address. A reply there means the new address
                    // is already taken (case "0203new") and no write is made. No reply within a
                    // second lets ReplyTimer_Tick send the write.
                    case "0203":
                        // The new address is the second byte returned for UpDownNewUrl, whose
                        // range is 1 to 255; the query reads one register, register 2, with
                        // function 0x03.
                        byte[] newAddrBytes = Utils.decimalToUshortBytes(UpDownNewUrl.Value);
                        Byte[] newAddrQuery = new Byte[] { newAddrBytes[1], 0x03, 0x00, 0x02, 0x00, 0x01, 0x00, 0x00 };
                        newAddrQuery = CRC16.AddCRC(newAddrQuery);
                        // The pause comes before replyTimer is restarted, so it does not eat into the
                        // one-second reply window for the new-address query.
                        System.Threading.Thread.Sleep(800); // 设置最大单个命令等待时间
                        // Written directly instead of through Serial_SendData, because that method
                        // always uses the old address from ComboBoxOldUrl.
                        serial.Port.Write(newAddrQuery, 0, newAddrQuery.Length);
                        codeList.Add("0203new");
                        this.Invoke((MethodInvoker)(() =>
                        {
                            Console.WriteLine("0203new发送" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString());
                            replyTimer.Start();
                        }));
                        
                        break;
                    // The new address answered, so it is already in use: the change stops here and
                    // the buttons unlock.
                    case "0203new":
                        ChangeAllButton(true);
                        this.Invoke(new Action(() => { Utils.ShowNonBlockingMessage(LanguageManager.GetString("Form5GetBox_NewAddrIsFond"), 3000); }));
                        break;
                    // The write at the old address was answered, which ends the chain.
                    case "0206":
                        ChangeAllButton(true);
                        MessageBox.Show(LanguageManager.GetString("Form5GetBox_SetAddrSuccess"));
                        break;
                    // Resistance comes in hundredths: 12345 shows 123.45, and 50000 or more gives
                    // 500.00 or above, which shows "OL".
                    case "01":
                        double resistance = dataWords[0] / 100.0;
                        RValue.Invoke((Action)(() =>
                        {
                            RValue.Text = resistance >= 500.0 ? "OL" : resistance.ToString("0.00");
                        }));
                        ChangeAllButton(true);
                        break;
                    // Two registers were requested: word 0 is the current in tenths and word 1
                    // selects "A" when it is 1, otherwise "mA".
                    case "07":
                        double current =dataWords[0] / 10.0;
                        IValue.Invoke((Action)(() =>
                        {
                            if( dataWords[1] == 1)
                            {
                                IUnitValue.Text = "A";
                            }else
                            {
                                IUnitValue.Text = "mA";
                            }
                            IValue.Text = current.ToString("0.0") + IUnitValue.Text == "50000.0A" ? "OL" : current.ToString("0.0");
                           
                        }));
                        ChangeAllButton(true);
                        break;
                    // A word 0 of 0 gives one mode string; any other value gives the other.
                    case "05":
                         DMode.Invoke((Action)(() =>
                        {
                            if (dataWords[0] == 0)
                            {
                                DMode.Text = LanguageManager.GetString("Form4SiteMode_RadioRealMode_Text");
                            }
                            else
                            {
                                DMode.Text = LanguageManager.GetString("Form4SiteMode_RadioControlMode_Text");
                            }

                        }));
                        ChangeAllButton(true);
                        break;
                    // Alarm values are shown as the raw register number.
                    case "03":
                        RAlarmValue.Invoke((Action)(() =>
                        {
                            RAlarmValue.Text = dataWords[0].ToString();

                        }));
                        ChangeAllButton(true);
                        break;
                    case "09":
                        IAlarmValue.Invoke((Action)(() =>
                        {
                            IAlarmValue.Text = dataWords[0].ToString();

                        }));
                        ChangeAllButton(true);
                        break;
                    // Line resistance comes in tenths: 57 shows 5.7.
                    case "06":
                        LineRValue.Invoke((Action)(() =>
                        {
                            LineRValue.Text = (dataWords[0] / 10.0).ToString("0.0");

                        }));
                        ChangeAllButton(true);
                        break;
                    // Values above 1000 encode negatives offset by 1000: 1025 shows -2.5, 253
                    // shows 25.3, and 1000 itself shows 100.0.
                    case "0C":
                        DTempValue.Invoke((Action)(() =>
                        {
                            string temp = "";
                            if(dataWords[0]> 1000)
                            {
                                temp = "-" + ((dataWords[0]-1000) /10.0).ToString("0.0")  ;
                            }else
                            {
                                temp = (dataWords[0]/10.0).ToString("0.0");
                            }

                            DTempValue.Text = temp;

                        }));
                        ChangeAllButton(true);
                        break;

                }
            }
        }


        /// <summary>
        /// Runs once per form, so every later scan reuses the same poller and the same device list.
        /// </summary>
        private void Form5_Load(object sender, EventArgs e)
        {

            // With the port closed, this returns before replyTimer and pollingGet485Addr are created.
            // Every button is locked, which keeps the handlers that use them from running.
            if (!serial.IsOpen)
            {
                MessageBox.Show(LanguageManager.GetString("Message_PortColse"));
                ChangeAllButton(false);
                return;
            }

          
            serial.PortStatusChanged += Serial_PortStatusChanged;



            // One timer serves every query tag; its tick is the no-reply path.
            replyTimer = new System.Windows.Forms.Timer();
            replyTimer.Interval = 1000;//设置每一秒执行
            replyTimer.Tick += new EventHandler(ReplyTimer_Tick);
            replyTimer.Enabled = false;//默认是禁止的
            // 创建命令
            List<DeviceCommand> commandlist = new List<DeviceCommand>
            {
                new DeviceCommand(
                        "485地址",
                        2,  // 使用寄存器作为命令码
                        2000
                    )
            };


            // 循环创建设备
            for (int addr = 1; addr <= 255; addr++)
            {
                // The cast is exact because addr stays within 1 to 255, and every device gets the
                // same command list instance.
                Device device = new Device((byte)addr);
                device.Commands = commandlist;
                devices255.Add(device);
            }
            pollingGet485Addr = new PollingManager( serial , devices255 );

            // One handler serves both scan and query replies; Serial_DataReceived tells them apart
            // by IsRunning.
            pollingGet485Addr.PutDataReceived += Serial_DataReceived;

            pollingGet485Addr.putCurrentDeviceAddress += Serial_putCurrentDeviceAddress;


        }
        /// <summary>
        /// Runs once a second while tags are pending. A tick with an empty list only stops the
        /// timer and unbinds the data handler.
        /// </summary>
        private void ReplyTimer_Tick(object sender, EventArgs e)//执行的操作
        {
            Console.WriteLine("每一秒执行一次");
            Console.WriteLine("codeList[0]:"+codeList.FirstOrDefault());
            if (codeList.Count > 0)
            {
                // A tick means codeList[0] got no reply within replyTimer's 1000 ms interval. The
                // tag decides which failure message or next step follows.
                if (codeList[0] == "0203")
                {

                    Utils.ShowNonBlockingMessage(LanguageManager.GetString("Form5GetBox_AddrNoFond"), 3000);

                }else if(codeList[0] == "0203new")
                {
                    // Step three: the new address stayed silent, so the new value is written to
                    // register 2 at the old address with function 0x06, and its tag queues behind
                    // the current one.
                    byte[] newAddrBytes = Utils.decimalToUshortBytes(UpDownNewUrl.Value);
                    Serial_SendData(2, newAddrBytes, 0x06);
                    codeList.Add("0206");
                  
                }else if(codeList[0] == "0206")
                {

                    Utils.ShowNonBlockingMessage(LanguageManager.GetString("Message_EditFail"), 3000);


                }
                // Removing after the check keeps a newly added "0206" next in line, so the
                // following tick handles it if no reply comes.
                codeList.RemoveAt(0);
                // The buttons stay locked while the address write just sent waits for its reply.
                ChangeAllButton(codeList.Count == 0);
                if (codeList.Count == 0)
                {
                    replyTimer?.Stop();
                    pollingGet485Addr.UnbindDataReceivedHandler(); // 解绑监听数据
                }
                
            }
            else
            {
                replyTimer?.Stop();
                pollingGet485Addr.UnbindDataReceivedHandler(); // 解绑监听数据
            }
            
        }

        /// <summary>
        /// Releases the port event and the poller's data handler, then stops the scan and the
        /// timer; the null check covers a form loaded with the port closed.
        /// </summary>
        private void Form5_FormClosing(object sender, FormClosingEventArgs e)
        {
            serial.PortStatusChanged -= Serial_PortStatusChanged;
            if (pollingGet485Addr != null)
            {
                pollingGet485Addr.PutDataReceived -= Serial_DataReceived;
                pollingGet485Addr.StopPollingAsync();   //异步停止
            }
            replyTimer?.Stop();
        }


        /// <summary>
        /// 修改设备地址
        /// 使用命令0203
        /// 设置地址:0206
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSetUrl_Click(object sender, EventArgs e)
        {
            if (ComboBoxOldUrl.Text.Length == 0)
            {
                MessageBox.Show(LanguageManager.GetString("Form5GetBox_SelectAddr"));
                return;
            }

            int address = 0;
            int.TryParse(ComboBoxOldUrl.Text, out address);
            byte add = Convert.ToByte(address);

            // Step one of the address change: read register 2 at the old address ("0203") to
            // confirm it answers. ReplyTimer_Tick reports "not found" if it stays silent.
            Serial_SendData(2, new byte[] { 0x00, 0x01 }); //0x02是修改设备查询 
            codeList.Add("0203");
            replyTimer.Start();
            pollingGet485Addr.BindDataReceivedHandler();
            // The buttons stay locked until a reply or a timeout ends the chain.
            ChangeAllButton(false);
        }
        /// <summary>
        /// Builds an 8-byte frame from the ComboBoxOldUrl address, the function type (0x03 read by
        /// default, 0x06 for the address write), 0x00 and code as the register, and the two data
        /// bytes, then passes it to CRC16.AddCRC before writing. Example: code 7 with data 00 02 on
        /// address 5 gives 05 03 00 07 00 02 ahead of the CRC.
        /// </summary>
        private void Serial_SendData(byte code, byte[] data,byte type=0x03) 
        {

            int address = 0;
            // Text that does not parse leaves address at 0.
            int.TryParse(ComboBoxOldUrl.Text, out address);
            byte add = Convert.ToByte(address);
            byte[] frame;
            try
            {
                frame = new byte[] { add, type, 0x00, code, 0x00, 0x00, 0x00, 0x00 };
                // data must hold at least two bytes; a shorter array throws and the catch below
                // handles it.
                frame[4] = data[0];
                frame[5] = data[1];
                frame = CRC16.AddCRC(frame);

                serial.Port.Write(frame, 0, frame.Length);
            }catch( Exception ex)
            {
                // A failed send is only logged. Callers still queue their tag and start replyTimer, so
                // the failure shows up later as a timeout.
                Console.WriteLine("发送byte错误："+ex.Message );
            }
        }



        /// <summary>
        /// Stopping runs asynchronously while the buttons unlock at once. Selecting the first found
        /// address also fires the combo box's text check.
        /// </summary>
        private void StopReadAddr()
        {
            pollingGet485Addr.StopPollingAsync();   //异步停止
            ChangeAllButton(true);
            ButtonStopRead.Enabled = false;
            if (deviceAddrList.Count > 0)
            {
                ComboBoxOldUrl.SelectedIndex = 0;
            }

        }

        private void ButtonStopRead_Click(object sender, EventArgs e)
        {

            // This only flags the stop. Serial_putCurrentDeviceAddress ends the scan when the next
            // address is reported.
            ButtonStopRead.Enabled = false;
        }

        private void ComboBoxOldUrl_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each read handler follows one pattern: require an address, blank the readout, send a
        /// read, queue a tag equal to its case label, start the reply timer, bind the data handler
        /// and lock the buttons.
        /// </summary>
        private void ButtonReadR_Click(object sender, EventArgs e)
        {
            if (ComboBoxOldUrl.Text.Length == 0)
            {
                MessageBox.Show(LanguageManager.GetString("Form5GetBox_SelectAddr"));
                return;
            }
            RValue.Text = "";

            Serial_SendData(1, new byte[] { 0x00, 0x01 }); //01测试电阻数据
            codeList.Add("01");
            replyTimer.Start();
            pollingGet485Addr.BindDataReceivedHandler();
            ChangeAllButton(false);
        }

        /// <summary>
        /// Asks for two registers, since the reply carries the unit flag in word 1.
        /// </summary>
        private void ButtonReadI_Click(object sender, EventArgs e)
        {
            if (ComboBoxOldUrl.Text.Length == 0)
            {
                MessageBox.Show(LanguageManager.GetString("Form5GetBox_SelectAddr"));
                return;
            }
            IValue.Text = "";


            Serial_SendData(7, new byte[] { 0x00, 0x02 }); //07电流数据
            codeList.Add("07");
            replyTimer.Start();
            pollingGet485Addr.BindDataReceivedHandler();
            ChangeAllButton(false);
        }

        /// <summary>
        /// 锁按钮
        /// </summary>
        /// <param name="s"></param>
        private void ChangeAllButton(bool enabled)
        {
            // Always goes through Invoke, so it can be called from the reply thread as well;
            // ButtonStopRead is left untouched.
            this.Invoke((MethodInvoker)(() =>
            {
                ButtonReadUrls.Enabled = enabled;
                ButtonReadR.Enabled = enabled;
                ButtonReadI.Enabled = enabled;
                ButtonReadRAlarm.Enabled = enabled;
                ButtonReadMode.Enabled = enabled;
                ButtonReadIAlarm.Enabled = enabled;
                ButtonReadLineR.Enabled = enabled;
                ButtonReadTemp.Enabled = enabled;
                ButtonSetUrl.Enabled = enabled;
            }));
        }

        /// <summary>
        /// Register 5 with tag "05"; the reply fills DMode.
        /// </summary>
        private void ButtonReadMode_Click(object sender, EventArgs e)
        {
            if (ComboBoxOldUrl.Text.Length == 0)
            {
                MessageBox.Show(LanguageManager.GetString("Form5GetBox_SelectAddr"));
                return;
            }
            DMode.Text = "";


            Serial_SendData(5, new byte[] { 0x00, 0x01 }); //05设备模式
            codeList.Add("05");
            replyTimer.Start();
            pollingGet485Addr.BindDataReceivedHandler();
            ChangeAllButton(false);
        }

        /// <summary>
        /// Register 3 with tag "03"; the reply fills RAlarmValue.
        /// </summary>
        private void ButtonReadRAlarm_Click(object sender, EventArgs e)
        {
            if (ComboBoxOldUrl.Text.Length == 0)
            {
                MessageBox.Show(LanguageManager.GetString("Form5GetBox_SelectAddr"));
                return;
            }
            RAlarmValue.Text = "";

            Serial_SendData(3, new byte[] { 0x00, 0x01 }); //03设备电阻报警值
            codeList.Add("03");
            replyTimer.Start();
            pollingGet485Addr.BindDataReceivedHandler();
            ChangeAllButton(false);
        }

        /// <summary>
        /// Register 9 with tag "09"; the reply fills IAlarmValue.
        /// </summary>
        private void ButtonReadIAlarm_Click(object sender, EventArgs e)
        {
            if (ComboBoxOldUrl.Text.Length == 0)
            {
                MessageBox.Show(LanguageManager.GetString("Form5GetBox_SelectAddr"));
                return;
            }
            IAlarmValue.Text = "";
            Serial_SendData(9, new byte[] { 0x00, 0x01 }); //09设备电流报警
            codeList.Add("09");
            replyTimer.Start();
            pollingGet485Addr.BindDataReceivedHandler();
            ChangeAllButton(false);
        }

        /// <summary>
        /// Register 6 with tag "06"; the reply fills LineRValue in tenths.
        /// </summary>
        private void ButtonReadLineR_Click(object sender, EventArgs e)
        {
            if (ComboBoxOldUrl.Text.Length == 0)
            {
                MessageBox.Show(LanguageManager.GetString("Form5GetBox_SelectAddr"));
                return;
            }
            LineRValue.Text = "";

            Serial_SendData(6, new byte[] { 0x00, 0x01 }); //06设备线阻
            codeList.Add("06");
            replyTimer.Start();
            pollingGet485Addr.BindDataReceivedHandler();
            ChangeAllButton(false);
        }

        /// <summary>
        /// Register 12 is sent as code 12 and tagged "0C", its hex form.
        /// </summary>
        private void ButtonReadTemp_Click(object sender, EventArgs e)
        {
            if (ComboBoxOldUrl.Text.Length == 0)
            {
                MessageBox.Show(LanguageManager.GetString("Form5GetBox_SelectAddr"));
                return;
            }
            DTempValue.Text = "";

            Serial_SendData(12, new byte[] { 0x00, 0x01 }); //0C设备温度
            codeList.Add("0C");
            replyTimer.Start();
            pollingGet485Addr.BindDataReceivedHandler();
            ChangeAllButton(false);
        }

        /// <summary>
        /// 0.5秒推迟，检测OldUrl值
        /// 小于等于0弹出框并清空
        /// 大于255弹出框并清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxOldUrl_TextChanged(object sender, EventArgs e)
        {
            // Stopping the previous timer means only the text present 500 ms after the last change
            // gets checked.
            timer1?.Stop();

            timer1 = new System.Windows.Forms.Timer();
            timer1.Interval = 500;
            timer1.Tick += (s, ev) =>
            {

                // The field is cleared first, so setting Text below starts a fresh debounce
                // instead of reusing this timer.
                timer1.Stop();
                timer1.Dispose();
                timer1 = null;

                // Example: "300" shows the maximum message and clears the box, "abc" shows the
                // input error, and an empty box is left alone.
                if (int.TryParse(ComboBoxOldUrl.Text, out int value))
                {
                    if (value <= 0)
                    {
                        MessageBox.Show(LanguageManager.GetString("Message_MinAddr"));
                        ComboBoxOldUrl.Text = string.Empty;
                    }

                    if (value > 255)
                    {
                        MessageBox.Show(LanguageManager.GetString("Message_MaxAddr"));
                        ComboBoxOldUrl.Text = string.Empty;
                    }
                    // Compared after any clearing above, so clearing a bad value also resets the
                    // readouts.
                    if (preAddr != ComboBoxOldUrl.Text)
                    {
                        preAddr = ComboBoxOldUrl.Text;
                        RValue.Text = "---";
                        IValue.Text = "---";
                        // The unit label goes back to mA along with the readouts.
                        IUnitValue.Text = "mA";
                        DMode.Text = "---";
                        RAlarmValue.Text = "---";
                        IAlarmValue.Text = "---";
                        LineRValue.Text = "---";
                        DTempValue.Text = "---";
                    }
                }
                else if (ComboBoxOldUrl.Text != "")
                {
                    MessageBox.Show(LanguageManager.GetString("Message_InputError"));
                    ComboBoxOldUrl.Text = string.Empty;
                }
               
            };
            timer1.Start();
        }

 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ButtonReadUrls = new Button();
            Form5SearchBox = new GroupBox();
            LabelReadStatus = new Label();
            ButtonStopRead = new Button();
            panel1 = new Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            Form5RightBox = new GroupBox();
            Form5GetBox = new Panel();
            ButtonReadTemp = new Button();
            ButtonReadLineR = new Button();
            ButtonReadIAlarm = new Button();
            ButtonReadRAlarm = new Button();
            ButtonReadMode = new Button();
            ButtonReadI = new Button();
            ButtonReadR = new Button();
            LineRValue = new TextBox();
            label11 = new Label();
            label12 = new Label();
            IAlarmValue = new TextBox();
            label9 = new Label();
            label10 = new Label();
            RAlarmValue = new TextBox();
            label7 = new Label();
            label8 = new Label();
            DMode = new TextBox();
            label5 = new Label();
            label6 = new Label();
            RValue = new TextBox();
            label3 = new Label();
            label4 = new Label();
            IValue = new TextBox();
            IUnitValue = new Label();
            label2 = new Label();
            DTempValue = new TextBox();
            LabelDTUnit = new Label();
            LabelDTValue = new Label();
            ButtonSetUrl = new Button();
            UpDownNewUrl = new NumericUpDown();
            LabelNewUrl = new Label();
            LabelOldUrl = new Label();
            ComboBoxOldUrl = new ComboBox();
            Form5SearchBox.SuspendLayout();
            panel1.SuspendLayout();
            Form5RightBox.SuspendLayout();
            Form5GetBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)UpDownNewUrl).BeginInit();
            SuspendLayout();
            // 
            // ButtonReadUrls
            // 
            ButtonReadUrls.BackColor = SystemColors.Window;
            ButtonReadUrls.Cursor = Cursors.Hand;
            ButtonReadUrls.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ButtonReadUrls.Location = new Point(85, 29);
            ButtonReadUrls.Margin = new Padding(4);
            ButtonReadUrls.Name = "ButtonReadUrls";
            ButtonReadUrls.Size = new Size(106, 30);
            ButtonReadUrls.TabIndex = 2;
            ButtonReadUrls.Text = "查询地址";
            ButtonReadUrls.UseVisualStyleBackColor = false;
            ButtonReadUrls.Click += ButtonReadUrls_Click;
            // 
            // Form5SearchBox
            // 
            Form5SearchBox.Controls.Add(LabelReadStatus);
            Form5SearchBox.Controls.Add(ButtonStopRead);
            Form5SearchBox.Controls.Add(panel1);
            Form5SearchBox.Controls.Add(ButtonReadUrls);
            Form5SearchBox.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Form5SearchBox.Location = new Point(29, 32);
            Form5SearchBox.Margin = new Padding(4);
            Form5SearchBox.Name = "Form5SearchBox";
            Form5SearchBox.Padding = new Padding(4);
            Form5SearchBox.Size = new Size(318, 497);
            Form5SearchBox.TabIndex = 2;
            Form5SearchBox.TabStop = false;
            Form5SearchBox.Text = "485地址";
            // 
            // LabelReadStatus
            // 
            LabelReadStatus.BackColor = SystemColors.Window;
            LabelReadStatus.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            LabelReadStatus.ForeColor = SystemColors.ControlDarkDark;
            LabelReadStatus.Location = new Point(7, 71);
            LabelReadStatus.Name = "LabelReadStatus";
            LabelReadStatus.Size = new Size(301, 29);
            LabelReadStatus.TabIndex = 0;
            LabelReadStatus.Text = "请点击查询地址...";
            LabelReadStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ButtonStopRead
            // 
            ButtonStopRead.Cursor = Cursors.Hand;
            ButtonStopRead.Enabled = false;
            ButtonStopRead.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ButtonStopRead.Location = new Point(209, 29);
            ButtonStopRead.Name = "ButtonStopRead";
            ButtonStopRead.Size = new Size(92, 30);
            ButtonStopRead.TabIndex = 1;
            ButtonStopRead.Text = "停止查询";
            ButtonStopRead.UseVisualStyleBackColor = true;
            ButtonStopRead.Click += ButtonStopRead_Click;
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.BackColor = SystemColors.Window;
            panel1.Controls.Add(tableLayoutPanel1);
            panel1.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            panel1.Location = new Point(7, 105);
            panel1.Name = "panel1";
            panel1.Size = new Size(301, 376);
            panel1.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoScrollMargin = new Size(10, 0);
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.BackColor = SystemColors.Window;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 231F));
            tableLayoutPanel1.Enabled = false;
            tableLayoutPanel1.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(40, 8, 0, 20);
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(271, 376);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // Form5RightBox
            // 
            Form5RightBox.Controls.Add(Form5GetBox);
            Form5RightBox.Controls.Add(LabelOldUrl);
            Form5RightBox.Controls.Add(ComboBoxOldUrl);
            Form5RightBox.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Form5RightBox.Location = new Point(364, 32);
            Form5RightBox.Margin = new Padding(4);
            Form5RightBox.Name = "Form5RightBox";
            Form5RightBox.Padding = new Padding(4);
            Form5RightBox.Size = new Size(389, 497);
            Form5RightBox.TabIndex = 3;
            Form5RightBox.TabStop = false;
            Form5RightBox.Text = "设备信息设置和查询";
            // 
            // Form5GetBox
            // 
            Form5GetBox.BackColor = SystemColors.Control;
            Form5GetBox.BorderStyle = BorderStyle.FixedSingle;
            Form5GetBox.Controls.Add(ButtonReadTemp);
            Form5GetBox.Controls.Add(ButtonReadLineR);
            Form5GetBox.Controls.Add(ButtonReadIAlarm);
            Form5GetBox.Controls.Add(ButtonReadRAlarm);
            Form5GetBox.Controls.Add(ButtonReadMode);
            Form5GetBox.Controls.Add(ButtonReadI);
            Form5GetBox.Controls.Add(ButtonReadR);
            Form5GetBox.Controls.Add(LineRValue);
            Form5GetBox.Controls.Add(label11);
            Form5GetBox.Controls.Add(label12);
            Form5GetBox.Controls.Add(IAlarmValue);
            Form5GetBox.Controls.Add(label9);
            Form5GetBox.Controls.Add(label10);
            Form5GetBox.Controls.Add(RAlarmValue);
            Form5GetBox.Controls.Add(label7);
            Form5GetBox.Controls.Add(label8);
            Form5GetBox.Controls.Add(DMode);
            Form5GetBox.Controls.Add(label5);
            Form5GetBox.Controls.Add(label6);
            Form5GetBox.Controls.Add(RValue);
            Form5GetBox.Controls.Add(label3);
            Form5GetBox.Controls.Add(label4);
            Form5GetBox.Controls.Add(IValue);
            Form5GetBox.Controls.Add(IUnitValue);
            Form5GetBox.Controls.Add(label2);
            Form5GetBox.Controls.Add(DTempValue);
            Form5GetBox.Controls.Add(LabelDTUnit);
            Form5GetBox.Controls.Add(LabelDTValue);
            Form5GetBox.Controls.Add(ButtonSetUrl);
            Form5GetBox.Controls.Add(UpDownNewUrl);
            Form5GetBox.Controls.Add(LabelNewUrl);
            Form5GetBox.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Form5GetBox.Location = new Point(18, 71);
            Form5GetBox.Name = "Form5GetBox";
            Form5GetBox.Size = new Size(354, 409);
            Form5GetBox.TabIndex = 7;
            // 
            // ButtonReadTemp
            // 
            ButtonReadTemp.BackColor = SystemColors.Window;
            ButtonReadTemp.Cursor = Cursors.Hand;
            ButtonReadTemp.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ButtonReadTemp.Location = new Point(267, 351);
            ButtonReadTemp.Margin = new Padding(4);
            ButtonReadTemp.Name = "ButtonReadTemp";
            ButtonReadTemp.Size = new Size(70, 30);
            ButtonReadTemp.TabIndex = 43;
            ButtonReadTemp.Text = "查询";
            ButtonReadTemp.UseVisualStyleBackColor = false;
            ButtonReadTemp.Click += ButtonReadTemp_Click;
            // 
            // ButtonReadLineR
            // 
            ButtonReadLineR.BackColor = SystemColors.Window;
            ButtonReadLineR.Cursor = Cursors.Hand;
            ButtonReadLineR.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ButtonReadLineR.Location = new Point(267, 303);
            ButtonReadLineR.Margin = new Padding(4);
            ButtonReadLineR.Name = "ButtonReadLineR";
            ButtonReadLineR.Size = new Size(70, 30);
            ButtonReadLineR.TabIndex = 42;
            ButtonReadLineR.Text = "查询";
            ButtonReadLineR.UseVisualStyleBackColor = false;
            ButtonReadLineR.Click += ButtonReadLineR_Click;
            // 
            // ButtonReadIAlarm
            // 
            ButtonReadIAlarm.BackColor = SystemColors.Window;
            ButtonReadIAlarm.Cursor = Cursors.Hand;
            ButtonReadIAlarm.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ButtonReadIAlarm.Location = new Point(267, 257);
            ButtonReadIAlarm.Margin = new Padding(4);
            ButtonReadIAlarm.Name = "ButtonReadIAlarm";
            ButtonReadIAlarm.Size = new Size(70, 30);
            ButtonReadIAlarm.TabIndex = 41;
            ButtonReadIAlarm.Text = "查询";
            ButtonReadIAlarm.UseVisualStyleBackColor = false;
            ButtonReadIAlarm.Click += ButtonReadIAlarm_Click;
            // 
            // ButtonReadRAlarm
            // 
            ButtonReadRAlarm.BackColor = SystemColors.Window;
            ButtonReadRAlarm.Cursor = Cursors.Hand;
            ButtonReadRAlarm.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ButtonReadRAlarm.Location = new Point(267, 210);
            ButtonReadRAlarm.Margin = new Padding(4);
            ButtonReadRAlarm.Name = "ButtonReadRAlarm";
            ButtonReadRAlarm.Size = new Size(70, 30);
            ButtonReadRAlarm.TabIndex = 40;
            ButtonReadRAlarm.Text = "查询";
            ButtonReadRAlarm.UseVisualStyleBackColor = false;
            ButtonReadRAlarm.Click += ButtonReadRAlarm_Click;
            // 
            // ButtonReadMode
            // 
            ButtonReadMode.BackColor = SystemColors.Window;
            ButtonReadMode.Cursor = Cursors.Hand;
            ButtonReadMode.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ButtonReadMode.Location = new Point(267, 163);
            ButtonReadMode.Margin = new Padding(4);
            ButtonReadMode.Name = "ButtonReadMode";
            ButtonReadMode.Size = new Size(70, 30);
            ButtonReadMode.TabIndex = 39;
            ButtonReadMode.Text = "查询";
            ButtonReadMode.UseVisualStyleBackColor = false;
            ButtonReadMode.Click += ButtonReadMode_Click;
            // 
            // ButtonReadI
            // 
            ButtonReadI.BackColor = SystemColors.Window;
            ButtonReadI.Cursor = Cursors.Hand;
            ButtonReadI.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ButtonReadI.Location = new Point(267, 113);
            ButtonReadI.Margin = new Padding(4);
            ButtonReadI.Name = "ButtonReadI";
            ButtonReadI.Size = new Size(70, 30);
            ButtonReadI.TabIndex = 38;
            ButtonReadI.Text = "查询";
            ButtonReadI.UseVisualStyleBackColor = false;
            ButtonReadI.Click += ButtonReadI_Click;
            // 
            // ButtonReadR
            // 
            ButtonReadR.BackColor = SystemColors.Window;
            ButtonReadR.Cursor = Cursors.Hand;
            ButtonReadR.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ButtonReadR.Location = new Point(267, 64);
            ButtonReadR.Margin = new Padding(4);
            ButtonReadR.Name = "ButtonReadR";
            ButtonReadR.Size = new Size(70, 30);
            ButtonReadR.TabIndex = 37;
            ButtonReadR.Text = "查询";
            ButtonReadR.UseVisualStyleBackColor = false;
            ButtonReadR.Click += ButtonReadR_Click;
            // 
            // LineRValue
            // 
            LineRValue.BackColor = SystemColors.Window;
            LineRValue.BorderStyle = BorderStyle.None;
            LineRValue.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            LineRValue.Location = new Point(136, 307);
            LineRValue.Name = "LineRValue";
            LineRValue.ReadOnly = true;
            LineRValue.Size = new Size(77, 22);
            LineRValue.TabIndex = 36;
            LineRValue.Text = "---";
            // 
            // label11
            // 
            label11.BackColor = SystemColors.Window;
            label11.Location = new Point(124, 303);
            label11.Name = "label11";
            label11.Size = new Size(113, 30);
            label11.TabIndex = 35;
            label11.Text = "Ω";
            label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label12.Location = new Point(10, 310);
            label12.Name = "label12";
            label12.Size = new Size(103, 16);
            label12.TabIndex = 34;
            label12.Text = "设备线阻值：";
            // 
            // IAlarmValue
            // 
            IAlarmValue.BackColor = SystemColors.Window;
            IAlarmValue.BorderStyle = BorderStyle.None;
            IAlarmValue.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            IAlarmValue.Location = new Point(136, 261);
            IAlarmValue.Name = "IAlarmValue";
            IAlarmValue.ReadOnly = true;
            IAlarmValue.Size = new Size(77, 22);
            IAlarmValue.TabIndex = 33;
            IAlarmValue.Text = "---";
            // 
            // label9
            // 
            label9.BackColor = SystemColors.Window;
            label9.Location = new Point(124, 257);
            label9.Name = "label9";
            label9.Size = new Size(113, 30);
            label9.TabIndex = 32;
            label9.Text = "mA";
            label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label10.Location = new Point(10, 264);
            label10.Name = "label10";
            label10.Size = new Size(103, 16);
            label10.TabIndex = 31;
            label10.Text = "电流报警值：";
            // 
            // RAlarmValue
            // 
            RAlarmValue.BackColor = SystemColors.Window;
            RAlarmValue.BorderStyle = BorderStyle.None;
            RAlarmValue.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            RAlarmValue.Location = new Point(136, 214);
            RAlarmValue.Name = "RAlarmValue";
            RAlarmValue.ReadOnly = true;
            RAlarmValue.Size = new Size(77, 22);
            RAlarmValue.TabIndex = 30;
            RAlarmValue.Text = "---";
            // 
            // label7
            // 
            label7.BackColor = SystemColors.Window;
            label7.Location = new Point(124, 210);
            label7.Name = "label7";
            label7.Size = new Size(113, 30);
            label7.TabIndex = 29;
            label7.Text = "Ω";
            label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label8.Location = new Point(10, 217);
            label8.Name = "label8";
            label8.Size = new Size(103, 16);
            label8.TabIndex = 28;
            label8.Text = "电阻报警值：";
            // 
            // DMode
            // 
            DMode.BackColor = SystemColors.Window;
            DMode.BorderStyle = BorderStyle.None;
            DMode.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            DMode.Location = new Point(135, 168);
            DMode.Name = "DMode";
            DMode.ReadOnly = true;
            DMode.Size = new Size(91, 19);
            DMode.TabIndex = 27;
            DMode.Text = "---";
            // 
            // label5
            // 
            label5.BackColor = SystemColors.Window;
            label5.Location = new Point(124, 162);
            label5.Name = "label5";
            label5.Size = new Size(113, 30);
            label5.TabIndex = 26;
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label6.Location = new Point(10, 169);
            label6.Name = "label6";
            label6.Size = new Size(87, 16);
            label6.TabIndex = 25;
            label6.Text = "设备模式：";
            // 
            // RValue
            // 
            RValue.BackColor = SystemColors.Window;
            RValue.BorderStyle = BorderStyle.None;
            RValue.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            RValue.Location = new Point(136, 68);
            RValue.Name = "RValue";
            RValue.ReadOnly = true;
            RValue.Size = new Size(77, 22);
            RValue.TabIndex = 24;
            RValue.Text = "---";
            // 
            // label3
            // 
            label3.BackColor = SystemColors.Window;
            label3.Location = new Point(124, 64);
            label3.Name = "label3";
            label3.Size = new Size(113, 30);
            label3.TabIndex = 23;
            label3.Text = "Ω";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label4.Location = new Point(10, 71);
            label4.Name = "label4";
            label4.Size = new Size(87, 16);
            label4.TabIndex = 22;
            label4.Text = "测试电阻：";
            // 
            // IValue
            // 
            IValue.BackColor = SystemColors.Window;
            IValue.BorderStyle = BorderStyle.None;
            IValue.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            IValue.Location = new Point(136, 117);
            IValue.Name = "IValue";
            IValue.ReadOnly = true;
            IValue.Size = new Size(77, 22);
            IValue.TabIndex = 21;
            IValue.Text = "---";
            // 
            // IUnitValue
            // 
            IUnitValue.BackColor = SystemColors.Window;
            IUnitValue.Location = new Point(124, 113);
            IUnitValue.Name = "IUnitValue";
            IUnitValue.Size = new Size(113, 30);
            IUnitValue.TabIndex = 20;
            IUnitValue.Text = "mA";
            IUnitValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.Location = new Point(10, 120);
            label2.Name = "label2";
            label2.Size = new Size(87, 16);
            label2.TabIndex = 19;
            label2.Text = "测试电流：";
            // 
            // DTempValue
            // 
            DTempValue.BackColor = SystemColors.Window;
            DTempValue.BorderStyle = BorderStyle.None;
            DTempValue.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            DTempValue.Location = new Point(136, 355);
            DTempValue.Name = "DTempValue";
            DTempValue.ReadOnly = true;
            DTempValue.Size = new Size(77, 22);
            DTempValue.TabIndex = 18;
            DTempValue.Text = "---";
            // 
            // LabelDTUnit
            // 
            LabelDTUnit.BackColor = SystemColors.Window;
            LabelDTUnit.Location = new Point(124, 351);
            LabelDTUnit.Name = "LabelDTUnit";
            LabelDTUnit.Size = new Size(113, 30);
            LabelDTUnit.TabIndex = 17;
            LabelDTUnit.Text = "℃";
            LabelDTUnit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // LabelDTValue
            // 
            LabelDTValue.AutoSize = true;
            LabelDTValue.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            LabelDTValue.Location = new Point(10, 358);
            LabelDTValue.Name = "LabelDTValue";
            LabelDTValue.Size = new Size(87, 16);
            LabelDTValue.TabIndex = 16;
            LabelDTValue.Text = "设备温度：";
            // 
            // ButtonSetUrl
            // 
            ButtonSetUrl.BackColor = SystemColors.Window;
            ButtonSetUrl.Cursor = Cursors.Hand;
            ButtonSetUrl.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ButtonSetUrl.Location = new Point(267, 16);
            ButtonSetUrl.Margin = new Padding(4);
            ButtonSetUrl.Name = "ButtonSetUrl";
            ButtonSetUrl.Size = new Size(70, 30);
            ButtonSetUrl.TabIndex = 6;
            ButtonSetUrl.Text = "设置";
            ButtonSetUrl.UseVisualStyleBackColor = false;
            ButtonSetUrl.Click += ButtonSetUrl_Click;
            // 
            // UpDownNewUrl
            // 
            UpDownNewUrl.Location = new Point(125, 18);
            UpDownNewUrl.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            UpDownNewUrl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            UpDownNewUrl.Name = "UpDownNewUrl";
            UpDownNewUrl.Size = new Size(112, 26);
            UpDownNewUrl.TabIndex = 5;
            UpDownNewUrl.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // LabelNewUrl
            // 
            LabelNewUrl.AutoSize = true;
            LabelNewUrl.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            LabelNewUrl.Location = new Point(10, 23);
            LabelNewUrl.Name = "LabelNewUrl";
            LabelNewUrl.Size = new Size(71, 16);
            LabelNewUrl.TabIndex = 2;
            LabelNewUrl.Text = "新地址：";
            // 
            // LabelOldUrl
            // 
            LabelOldUrl.AutoSize = true;
            LabelOldUrl.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            LabelOldUrl.Location = new Point(30, 36);
            LabelOldUrl.Name = "LabelOldUrl";
            LabelOldUrl.Size = new Size(55, 16);
            LabelOldUrl.TabIndex = 1;
            LabelOldUrl.Text = "地址：";
            // 
            // ComboBoxOldUrl
            // 
            ComboBoxOldUrl.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ComboBoxOldUrl.FormattingEnabled = true;
            ComboBoxOldUrl.Location = new Point(108, 33);
            ComboBoxOldUrl.MaxDropDownItems = 100;
            ComboBoxOldUrl.Name = "ComboBoxOldUrl";
            ComboBoxOldUrl.Size = new Size(100, 24);
            ComboBoxOldUrl.TabIndex = 4;
            ComboBoxOldUrl.TextChanged += ComboBoxOldUrl_TextChanged;
            ComboBoxOldUrl.Leave += ComboBoxOldUrl_Leave;
            // 
            // Form5
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(778, 542);
            Controls.Add(Form5RightBox);
            Controls.Add(Form5SearchBox);
            Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Margin = new Padding(4);
            MaximizeBox = false;
            Name = "Form5";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "485配置";
            FormClosing += Form5_FormClosing;
            Load += Form5_Load;
            Form5SearchBox.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            Form5RightBox.ResumeLayout(false);
            Form5RightBox.PerformLayout();
            Form5GetBox.ResumeLayout(false);
            Form5GetBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)UpDownNewUrl).EndInit();
            ResumeLayout(false);
        }

        #endregion

        
        /// <summary>
        /// The designer creates these controls in InitializeComponent.
        /// </summary>
        private Button ButtonReadUrls;
        private GroupBox Form5SearchBox;
        private GroupBox Form5RightBox;
        private Label LabelOldUrl;
        /// <summary>
        /// Its text supplies the target address for every query and the old address for the change.
        /// </summary>
        private ComboBox ComboBoxOldUrl;
        private Button ButtonSetUrl;
        /// <summary>
        /// The designer limits it to 1 through 255, and the address change reads its value.
        /// </summary>
        private NumericUpDown UpDownNewUrl;
        private Label LabelNewUrl;

        /// <summary>
        /// Grows by one row for each address found and is cleared at the start of each scan.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        /// <summary>
        /// Shows scan progress and the end-of-scan text.
        /// </summary>
        private Label LabelReadStatus;
        /// <summary>
        /// Its Enabled state also serves as the flag that keeps the scan going.
        /// </summary>
        private Button ButtonStopRead;
        private Panel Form5GetBox;
        private TextBox DTempValue;
        private Label LabelDTUnit;
        private Label LabelDTValue;
        private TextBox RAlarmValue;
        private Label label7;
        private Label label8;
        private TextBox DMode;
        private Label label5;
        private Label label6;
        private TextBox RValue;
        private Label label3;
        private Label label4;
        private TextBox IValue;
        /// <summary>
        /// Set by each current reply and reset to mA when the address changes.
        /// </summary>
        private Label IUnitValue;
        private Label label2;
        private TextBox LineRValue;
        private Label label11;
        private Label label12;
        private TextBox IAlarmValue;
        private Label label9;
        private Label label10;
        private Button ButtonReadLineR;
        private Button ButtonReadIAlarm;
        private Button ButtonReadRAlarm;
        private Button ButtonReadMode;
        private Button ButtonReadI;
        private Button ButtonReadR;
        private Button ButtonReadTemp;
    }
}

/*
 * Runs the main window of a monitoring screen for sites that report a resistance and, for some
 * sites, a leakage current. It keeps one SiteData per Modbus slave address from 1 to siteNum,
 * builds a card for each in ParentPanel, and polls the devices over the serial port through a
 * PollingManager. Replies reach Serial_DataReceived, which decodes readings and alarm thresholds
 * into siteList and then refreshes that card's data bindings through ChangeSiteView. Timeouts and
 * a closed port turn card text yellow. Each settings dialog first detaches the reply handler and
 * stops the current poller, and polling is restarted afterwards through updateDeviceList. The site
 * list and layout settings are loaded in Form1_Load and written back when the application exits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FENDARIA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Number of sites. Site n is polled at Modbus address n, so this is also the highest
        /// address. AddPanel_Click keeps it at or below 255, and updateDeviceList checks it again.
        /// </summary>
        private int siteNum = 0;
        /// <summary>
        /// Column count for ParentPanel. Form1_Load falls back to 7 when the stored setting is 0 or
        /// negative.
        /// </summary>
        private int columnNum = 7;
        private string OfficeInfo = string.Empty;
        private string TelePhoneNumber = string.Empty;
        private SerialManager serial;
        private HistoryManager history;
        /// <summary>
        /// Site type applied to all sites, taken from Form2. Type 0 shows current readings and type
        /// 1 shows only resistance. The value -1 means none was chosen, and resetPanel then gives
        /// new sites type 0.
        /// </summary>
        private int allVersionCode = -1; //新增站点时未设置版本，默认自动测试
        /// <summary>
        /// Set by MenuItemBaseSetting_Click when the global site type changes, so that the next
        /// resetPanel also writes allVersionCode into existing sites. resetPanel clears it again.
        /// </summary>
        private bool isInitPanel = false;
        /// <summary>
        /// One entry per site, at index address - 1. The card labels are data-bound to these
        /// objects, so the cards must be rebuilt whenever an entry is replaced.
        /// </summary>
        private List<SiteData> siteList = new List<SiteData>();
        /// <summary>
        /// Reads and writes siteList as XML in sites.dat. The same serializer instance serves
        /// Form1_Load and Save_LocalData.
        /// </summary>
        private XmlSerializer formatter = new XmlSerializer(typeof(List<SiteData>));
        private readonly string filePath = AppDomain.CurrentDomain.BaseDirectory + @"\sites.dat";

        /// <summary>
        /// Devices handed to the current PollingManager, one per address from 1 to siteNum.
        /// updateDeviceList rebuilds it.
        /// </summary>
        private List<Device> devicesAll;
        PollingManager pollingAll;
        /// <summary>
        /// Device and command positions copied from the poller when a reply arrives.
        /// Serial_DataReceived range-checks both before indexing.
        /// </summary>
        int deviceIndex;
        int commandIndex;
        /// <summary>
        /// A single record object reused for every history save. Its fields are overwritten before
        /// each history.Save call.
        /// </summary>
        private DeviceHistoryRecord deviceHistoryRecord = new DeviceHistoryRecord();
        /// <summary>
        /// Minimum number of seconds between two history saves for the same address.
        /// </summary>
        private static readonly long SAVE_TIME = 60;

        /// <summary>
        /// Backgrounds are read from resources once, in the constructor. Every card from
        /// CreateSubPanel and CreateAddPanel reuses _cachedPanelBg, and OnPaint stretches
        /// _cachedFormBg over the client area.
        /// </summary>
        private readonly Bitmap _cachedPanelBg;
        private readonly Bitmap _cachedFormBg;

        /// <summary>
        /// Unix time, in seconds, of the last history save for each address, at index address - 1,
        /// covering addresses 1 to 255. A value of 0 means never saved, so the first reply from a
        /// site is saved at once.
        /// </summary>
        private List<long> lastSaveTimes = Enumerable.Repeat(0L, 255).ToList();  //OLD之前上传的时间
        private ToolTip toolTip = new ToolTip();  //悬浮提醒

        public Form1()
        {
            //先搞缓存再搞界面
            _cachedPanelBg = Properties.Resources.Form1Panel_BackgroundImage;
            // Both images are read into the readonly fields here and shared from there, before any
            // designer control exists.
            _cachedFormBg = Properties.Resources.Form1Center_BackgroundImage;
            this.BackgroundImage = _cachedFormBg;
            this.DoubleBuffered = true;
            // Layout stays suspended while InitializeComponent adds the designer controls and the
            // managers are created. PerformLayout below runs one pass once everything is in place.
            this.SuspendLayout();

            InitializeComponent();

            toolTip.InitialDelay = 0;  //悬浮时间为0
            toolTip.ReshowDelay = 0;
            toolTip.ShowAlways = true;

            try
            {
                // Starts as an empty list rather than null. updateDeviceList replaces it once the
                // port is open and sites exist.
                devicesAll = new List<Device>();
                //语言
                InitializeLanguage();
                // The one SerialManager shared with every dialog (Form2 to Form6) and with each
                // PollingManager built later.
                serial = new SerialManager();
                //初始化历史
                history = new HistoryManager();
                //程序关闭时保存数据
                Application.ApplicationExit += OnApplicationExit;

                // 恢复布局
                this.ResumeLayout(false);
                this.PerformLayout();

                // 显示串口设置弹窗
                this.Hide();
                // The serial settings dialog is shown modally before the main window appears. The
                // main window is shown again whatever the dialog returns. Form3 receives true here
                // and false from MenuItemSerial_Click.
                using (Form3 Form3 = new Form3(serial, true))
                {
                    Form3.ShowDialog();
                    this.Show(); // 显示主窗口
                }
            }
            catch (Exception ex)
            {
                // Any exception while creating the managers or showing the first dialog lands
                // here, and the form is closed after the message.
                MessageBox.Show("初始化失败: " + ex.Message);
                this.Close();
            }

            // Opaque stops the default background erase, so the overridden OnPaint is the only
            // code drawing the form background. AllPaintingInWmPaint and OptimizedDoubleBuffer
            // send that drawing to an off-screen buffer first.
            this.SetStyle(ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Handles PortStatusChanged from SerialManager and acts only on a closed port. Every site
        /// is flagged timed out, and its resistance, alarm and, for type 0, current labels turn
        /// yellow. This is the same state a single polling timeout produces for one card.
        /// </summary>
        private void Serial_PortStatusChanged(bool isOpen)
        {
            if (!isOpen)
            {
                // Invoke runs the loop on the UI thread and waits for it. The colour changes
                // inside are posted again with BeginInvoke, so they are applied after the loop has
                // finished.
                this.Invoke(new MethodInvoker(() =>
                {
                    for (int i = 0; i < siteList.Count; i++)
                    {
                        siteList[i].IsTimeOut = true;  //所有站点控件进入超时流程

                        // Cards are found by the names CreateSubPanel gives them. The site at list
                        // index i owns PanelDItem{i+1}, DItemRValue{i+1} and
                        // DItemAlarmStatusLabel{i+1}, and Find searches child controls
                        // recursively.
                        var panel = ParentPanel.Controls.Find($"PanelDItem{i + 1}", true);
                        var textR = panel[0].Controls.Find($"DItemRValue{i + 1}", true);
                        var textAlm = panel[0].Controls.Find($"DItemAlarmStatusLabel{i + 1}", true);  //报警提示
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            textR[0].ForeColor = Color.Yellow; textAlm[0].ForeColor = Color.Yellow;
                        }));

                        //带漏电流
                        if (siteList[i].VersionCode == 0)
                        {
                            // Only type 0 cards get DItemAValue added, so the lookup is limited to
                            // them.
                            var textI = panel[0].Controls.Find($"DItemAValue{i + 1}", true);
                            this.BeginInvoke(new MethodInvoker(() =>
                            {
                                textI[0].ForeColor = Color.Yellow;
                            }));
                        }
                    }
                    Utils.ShowNonBlockingMessage(LanguageManager.GetString("Message_PortdisCon"));
                }));
            }
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the window and all its children bottom to top into
        /// one buffer. This keeps the transparent cards from flickering over the stretched
        /// background.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get {
                // 启用双缓冲窗口样式 
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED 
                return cp;
            }
        }

        //窗口改变大小 阻塞子界面刷新
        private bool _isResizing = false;
        /// <summary>
        /// While the user drags a window edge, _isResizing makes OnPaint skip the background image.
        /// OnResizeEnd clears the flag and invalidates the form, so the image is drawn once at the
        /// final size.
        /// </summary>
        protected override void OnResizeBegin(EventArgs e)
        {
            _isResizing = true;
            base.OnResizeBegin(e);
        }
        protected override void OnResizeEnd(EventArgs e)
        {
            _isResizing = false;
            Invalidate(); // 重新绘制背景
            base.OnResizeEnd(e);
        }
        /// <summary>
        /// Draws the cached background stretched to the whole client rectangle, and draws nothing
        /// while a resize drag is in progress.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            if (_isResizing) return; // 跳过背景绘制
            if (_cachedFormBg != null) {
                e.Graphics.DrawImage(_cachedFormBg, ClientRectangle);
            }
        }


        /// <summary>
        /// Takes the language from the thread's current UI culture name at startup and applies it
        /// to the form's controls. ChangeLanguage_Click later toggles it.
        /// </summary>
        private void InitializeLanguage()
        {
            LanguageManager.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
            LanguageManager.ApplyLanguageToForm(this);
        }

        /// <summary>
        /// Registered on Application.ApplicationExit in the constructor, so sites and settings are
        /// written when the application exits rather than on every change.
        /// </summary>
        private void OnApplicationExit(object sender, EventArgs e)
        {
            // 在程序退出前保存数据
            Save_LocalData();
        }

        /// <summary>
        /// Writes the four layout values to user settings, then serializes siteList to sites.dat.
        /// Live readings and alarm flags are cleared first, so the next start shows every site as
        /// not yet read. Names, thresholds and site types are kept.
        /// </summary>
        private void Save_LocalData()
        {
            try
            {
                Properties.Settings.Default.SiteNum = siteNum;
                Properties.Settings.Default.ColumnNum = columnNum;
                Properties.Settings.Default.OfficeInfo = OfficeInfo;
                Properties.Settings.Default.TelePhoneNumber = TelePhoneNumber;
                Properties.Settings.Default.Save();

                //数据存储到本地
                string directoryPath = Path.GetDirectoryName(filePath);
                // The directory is the program's base directory, so it is created only when it
                // does not exist.
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                //重置标识
                siteList.ForEach(item =>
                {
                    item.RValue = null;
                    item.IValue = null;
                    item.IUnit = @"mA";
                    item.AlarmStatus = null;
                    item.RAlarmStatus = false;
                    item.IAlarmStatus = false;
                    item.IsTimeOut = false;
                });

                // FileMode.Create truncates an existing file before writing. Serialization errors
                // are only written to the console, while the outer catch reports settings and file
                // errors in a message box.
                using (var fileStream = new FileStream(filePath, FileMode.Create))
                {
                    try
                    {
                        formatter.Serialize(fileStream, siteList);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("数据存储到本地yichang" + ex.ToString());

                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LanguageManager.GetString("Message_error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles a reply forwarded by PollingManager, and only while that poller runs and its
        /// current device and command positions are in range. A parsed reply to a command with
        /// function code 0x01 that carries at least 12 words updates the site at the reply's
        /// address. A reply that fails to parse marks the device being polled as timed out.
        /// </summary>
        private void Serial_DataReceived(byte[] response)
        {
            if (pollingAll?.IsRunning ?? false)
            {
                deviceIndex = pollingAll.CurrentDeviceIndex;
                if (deviceIndex < 0 || deviceIndex >= devicesAll.Count) return;
                commandIndex = pollingAll.CurrentCommandIndex;
                if (commandIndex < 0 || commandIndex >= devicesAll[deviceIndex].Commands.Count) return;
                // TryParseResponse supplies the slave address and the data bytes. Address n is
                // used as siteList index n - 1, so address 1 maps to the first card.
                if (ModbusResponseParser.TryParseResponse(response, out byte address, out byte[] datas))
                {
                    int count = datas.Length / 2;
                    ushort[] words = new ushort[count];

                    // Words are big-endian byte pairs read from the raw frame starting at byte 3,
                    // after the address, function code and byte count of a Modbus RTU reply. For
                    // example, 24 data bytes give count 12 and read frame bytes 3 to 26.
                    for (int i = 0; i < count; i++)
                    {
                        int index = 3 + i * 2;
                        words[i] = (ushort)((response[index] << 8) | response[index + 1]);
                    }

                    string name = devicesAll[deviceIndex].Commands[commandIndex].Name;
                    byte functionCode = devicesAll[deviceIndex].Commands[commandIndex].FunctionCode;
                    Console.WriteLine($"地址: {address:X2}, 功能码: {functionCode:X2} ({name}), 数据字(共{count}个): {string.Join(", ", words)}");

                    // The code below reads words up to index 8, and the history record reads
                    // words[7]. Requiring 12 words keeps every one of those indexes inside the
                    // array.
                    if (count < 12)
                        return;  //低于12 不是预期报文

                    // The function code is taken from the command the poller is on, not from the
                    // reply bytes.
                    if (functionCode == 0x01)
                    {
                        // A valid reply clears the timeout flag, which the card colours and the
                        // offline hint in SubPanel_MouseMove both read.
                        siteList[address - 1].IsTimeOut = false; //更新为接收
                        // Thresholds are read back from the device on every reply. words[2] is the
                        // resistance alarm value, and for type 0 sites words[8] is the current
                        // alarm value, which is compared in mA below.
                        siteList[address - 1].RAlarmValue = words[2];
                        if (siteList[address - 1].VersionCode == 0)
                        {
                            siteList[address - 1].IAlarmValue = words[8];
                        }

                        // Resistance arrives in hundredths of an ohm. For example, words[0] = 1234
                        // gives 12.34, shown as "12.34", while 50000 or more gives 500.00 or
                        // above, shown as "OL".
                        double rValue = words[0] / 100.0;
                        siteList[address - 1].RValue = rValue >= 500d ? "OL" : rValue.ToString("0.00");

                        var panel = ParentPanel.Controls.Find($"PanelDItem{address}", true);
                        var textR = panel[0].Controls.Find($"DItemRValue{address}", true);
                        var textAlm = panel[0].Controls.Find($"DItemAlarmStatusLabel{address}", true);  //报警提示
                        // The alarm symbol label returns to red here after a timeout or a closed
                        // port turned it yellow.
                        textAlm[0].ForeColor = Color.Red;

                        double iValue = 0;
                        // A resistance threshold of 0 or 500 disables the resistance alarm;
                        // otherwise the alarm fires at or above the threshold. For example,
                        // threshold 10 with 12.34 sets rFlag, and 9.99 does not.
                        var rFlag = siteList[address - 1].RAlarmValue != 0 && siteList[address - 1].RAlarmValue != 500 && rValue >= siteList[address - 1].RAlarmValue;
                        siteList[address - 1].RAlarmStatus = rFlag;

                        if (siteList[address - 1].VersionCode == 0)  //带泄漏电流
                        {
                            var textI = panel[0].Controls.Find($"DItemAValue{address}", true);

                            // Current arrives in tenths, so words[6] = 125 gives 12.5. words[7] is
                            // the unit: 1 means A, and any other value means mA.
                            iValue = (double)words[6] / 10;
                            if (words[7] == 1)
                            {
                                siteList[address - 1].IUnit = "A";//返回的单位类型为A
                            }
                            else
                            {
                                siteList[address - 1].IUnit = "mA";//返回的单位类型为mA //0 为mA 其他为A
                            }
                            string currentStr = iValue.ToString("0.0") + siteList[address - 1].IUnit;
                            // IValue stores only the number, because the unit label is bound
                            // separately to IUnit. The reading counts as "OL" only when words[6] =
                            // 50000 with unit A, which formats as "5000.0A".
                            siteList[address - 1].IValue = currentStr == "5000.0A" ? "OL" : iValue.ToString("0.0");
                            // The current threshold is in mA, so an ampere reading is scaled
                            // first: 12.5 A becomes 12500 mA. A threshold of 0 disables the
                            // current alarm.
                            var iValueInMilliAmps = words[7] == 1 ? iValue * 1000 : iValue;
                            var iFlag = siteList[address - 1].IAlarmValue != 0 && iValueInMilliAmps >= siteList[address - 1].IAlarmValue;
                            siteList[address - 1].IAlarmStatus = iFlag;

                            // Each alarm flag paints its own label red and the other label white.
                            // Any alarm sets AlarmStatus to the speaker symbol shown by the bound
                            // alarm label. No alarm sets it to null, which the binding shows as a
                            // blank.
                            if (iFlag && rFlag)
                            {
                                
                                siteList[address - 1].AlarmStatus = "🔊";
                                if (iFlag) textI[0].ForeColor = Color.Red;
                                if (rFlag) textR[0].ForeColor = Color.Red;
                            }
                            else if (!rFlag && iFlag)
                            {
                                siteList[address - 1].AlarmStatus = "🔊";
                                textR[0].ForeColor = Color.White;
                                textI[0].ForeColor = Color.Red;

                                
                            }
                            else if (!iFlag && rFlag)
                            {
                                
                                siteList[address - 1].AlarmStatus = "🔊";
                                textI[0].ForeColor = Color.White;
                                textR[0].ForeColor = Color.Red;
                                
                            }
                            else
                            {
                                textR[0].ForeColor = Color.White;
                                textI[0].ForeColor = Color.White;
                                siteList[address - 1].AlarmStatus = null;
                            }
                        }
                        else if (siteList[address - 1].VersionCode == 1)  //不带泄漏电流
                        {
                            // Type 1 sites have only the resistance alarm. Any other VersionCode
                            // value leaves the labels and AlarmStatus as they were.
                            if (rFlag)
                            {
                                
                                siteList[address - 1].AlarmStatus = "🔊";
                                textR[0].ForeColor = Color.Red;
                            }
                            else
                            {
                                textR[0].ForeColor = Color.White;
                                siteList[address - 1].AlarmStatus = null;
                            }
                        }

                        //统计历史记录
                        long cur = DateTimeOffset.UtcNow.ToUnixTimeSeconds();  //当前时间
                        // At most one history record is saved per address per SAVE_TIME. The first
                        // reply always saves, and later ones save only when more than 60 seconds
                        // have passed: with the last save at 1000, a reply at 1061 saves and one
                        // at 1060 does not.
                        if ((lastSaveTimes[address - 1] == 0 || (cur - lastSaveTimes[address - 1] > SAVE_TIME)))
                        {
                            lastSaveTimes[address - 1] = cur;
                            deviceHistoryRecord.Address = address;
                            // Values are capped before saving: resistance of 206 or more is stored
                            // as 205, and current of 201 or more as 200. For type 1 sites iValue
                            // stays 0. Unit is stored as the raw words[7] value.
                            deviceHistoryRecord.RValue = rValue >= 206 ? 205 : rValue;
                            deviceHistoryRecord.IValue = iValue >= 201 ? 200 : iValue;
                            deviceHistoryRecord.Timestamp = DateTime.Now;
                            deviceHistoryRecord.Unit = words[7];
                            history.Save(deviceHistoryRecord);
                        }

                        //更新界面
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            // The bound labels are refreshed on the UI thread once siteList has
                            // been updated above.
                            ChangeSiteView(address - 1);
                        }));
                    }

                }
                else
                {
                    // A reply that does not parse is charged to the device the poller is on, using
                    // that device's own address because the reply gives none.
                    var addr = devicesAll[deviceIndex].Address;
                    siteList[addr - 1].IsTimeOut = true; //把当前设备超时状态设为true

                    //设置界面为等待接收
                    var panel = ParentPanel.Controls.Find($"PanelDItem{addr}", true);
                    var textR = panel[0].Controls.Find($"DItemRValue{addr}", true);
                    var textAlm = panel[0].Controls.Find($"DItemAlarmStatusLabel{addr}", true);

                    // The colours are posted to the UI thread. A type 0 card also turns its
                    // current label yellow, matching Serial_PortStatusChanged.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        textR[0].ForeColor = Color.Yellow; textAlm[0].ForeColor = Color.Yellow;
                        if (siteList[addr - 1].VersionCode == 0)
                        {
                            var textI = panel[0].Controls.Find($"DItemAValue{addr}", true);
                            textI[0].ForeColor = Color.Yellow;
                        }
                    }));
                }
            }
        }

        /// <summary>
        /// Restores layout values from user settings and the site list from sites.dat, then builds
        /// the cards and starts polling through resetPanel. Only InvalidOperationException is
        /// caught, which XmlSerializer uses to wrap malformed content. In that case the list stays
        /// empty, and resetPanel fills it with default sites up to siteNum.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            siteNum = Properties.Settings.Default.SiteNum > 0 ? Properties.Settings.Default.SiteNum : 0;
            columnNum = Properties.Settings.Default.ColumnNum > 0 ? Properties.Settings.Default.ColumnNum : 7;
            OfficeInfo = Properties.Settings.Default.OfficeInfo;
            TelePhoneNumber = Properties.Settings.Default.TelePhoneNumber;

            OfficeText.Text = OfficeInfo;
            TelephoneNum.Text = TelePhoneNumber;
            ParentPanel.ColumnCount = columnNum;

            siteList.Clear();
            if (File.Exists(filePath))
            {
                using (var fileStream = new FileStream(filePath, FileMode.Open))
                {
                    try
                    {
                        siteList = (List<SiteData>)formatter.Deserialize(fileStream) ?? new List<SiteData>();
                    }
                    catch (InvalidOperationException ex)
                    {
                        Console.WriteLine("读取本地数据异常" + ex.Message);
                    }
                }
            }

            // resetPanel trims or pads siteList to siteNum, so a file holding more or fewer
            // entries than the saved count is reconciled here. The port status handler is attached
            // only after the cards it looks up by name exist.
            resetPanel();

            //当串口链接异常（断开）重新链接，更新UI
            serial.PortStatusChanged += Serial_PortStatusChanged; //启动后不需要加载com口
            Form1Center.Scroll += Form1Center_Scroll;
        }

        private void Form1Center_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the poller. The old one is told to stop without awaiting the task. A new one is
        /// built only when there are 1 to 255 sites and the port is open, with devices at addresses
        /// 1 to siteNum. Otherwise no new poller starts, and the fields keep the stopped one.
        /// </summary>
        private void updateDeviceList()
        {
            _ = pollingAll?.StopPollingAsync();
            if (siteNum > 0 && siteNum < 256)
            {
                if (serial?.IsOpen ?? false)
                {
                    devicesAll = new List<Device>();
                    for (int i = 1; i <= siteNum; i++)
                    {
                        devicesAll.Add(new Device((byte)i));
                    }

                    // Each new instance gets its own subscriptions to the timeout and reply
                    // events.
                    pollingAll = new PollingManager(serial, devicesAll);
                    pollingAll.putCurrentDeviceAddress += Serial_putCurrentDeviceAddress;
                    pollingAll.PutDataReceived += Serial_DataReceived;
                    pollingAll.StartPolling();
                }
            }
        }
        /// <summary>
        /// Called by the poller with an address. If that device has isTimeOut set, its card turns
        /// yellow and the site is flagged timed out. Address 1 is index 0, the index must exist in
        /// devicesAll, and siteList must not be empty.
        /// </summary>
        private void Serial_putCurrentDeviceAddress(int addr)
        {
            int index = addr - 1;   //索引为0 代表地址为1  以此类推 254为255
            if (index >= 0 && index <= 255 && devicesAll != null && devicesAll.Count > index && devicesAll[index].isTimeOut && siteList.Count > 0)
            {
                Console.WriteLine($"{addr}设备超时");
                var panel = ParentPanel.Controls.Find($"PanelDItem{addr}", true);
                var textR = panel[0].Controls.Find($"DItemRValue{addr}", true);
                var textAlm = panel[0].Controls.Find($"DItemAlarmStatusLabel{addr}", true);

                // Only the colour changes go through BeginInvoke. IsTimeOut below is set straight
                // away on the calling thread.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    textR[0].ForeColor = Color.Yellow; textAlm[0].ForeColor = Color.Yellow;
                    if (siteList.Count >= index + 1 && siteList[addr - 1].VersionCode == 0)
                    {
                        var textI = panel[0].Controls.Find($"DItemAValue{addr}", true);
                        textI[0].ForeColor = Color.Yellow;
                    }
                }));
                siteList[index].IsTimeOut = true;  //该设备超时
            }
        }

        /// <summary>
        /// Rebuilds every card from siteList and siteNum, then restarts polling. Old cards are
        /// removed and disposed first, siteList is cut to siteNum entries, and missing entries are
        /// added with defaults. The add card always comes last in the table.
        /// </summary>
        private void resetPanel()
        {
            // The old panels are disposed of, so their window handles go with them.
            var oldPanels = ParentPanel.Controls.Cast<Control>().ToList();
            ParentPanel.Controls.Clear();
            oldPanels.ForEach(panel => panel.Dispose());

            //处理siteList:主操作不添加 行数剔除了
            if (siteList.Count > siteNum)
            {
                // For example, lowering siteNum from 10 to 8 drops entries 9 and 10, together with
                // their names and thresholds.
                siteList.RemoveRange(siteNum, siteList.Count - siteNum);
            }

            for (int i = 1; i <= siteNum; i++)
            {
                // Forced mode after a global type change: every existing site gets allVersionCode.
                // It is never -1 here, because MenuItemBaseSetting_Click sets the flag only for
                // another value.
                if (isInitPanel)  //强制修改
                {
                    if (i > siteList.Count)
                    {
                        siteList.Add(new SiteData
                        {
                            SiteName = "",
                            RValue = null,
                            IValue = null,
                            IUnit = "mA",
                            VersionCode = allVersionCode,
                            AlarmStatus = null,
                            RAlarmValue = 0,
                            IAlarmValue = 0,
                            RAlarmStatus = false,
                            IAlarmStatus = false,
                            IsTimeOut = false
                        });
                    }
                    else
                    {
                        siteList[i - 1].VersionCode = allVersionCode;
                    }
                }
                else
                {
                    // Normal mode keeps existing site types. New sites get the global type, or
                    // type 0 when none is set.
                    if (i > siteList.Count)
                    {
                        siteList.Add(new SiteData
                        {
                            SiteName = "",
                            RValue = null,
                            IValue = null,
                            IUnit = "mA",
                            VersionCode = allVersionCode == -1 ? 0 : allVersionCode,
                            AlarmStatus = null,
                            RAlarmValue = 0,
                            IAlarmValue = 0,
                            RAlarmStatus = false,
                            IAlarmStatus = false,
                            IsTimeOut = false
                        });
                    }
                }

                // Cards are added in address order, so the table places site n at grid position n,
                // followed by the add card.
                Panel panelItem = CreateSubPanel(i);
                ParentPanel.Controls.Add(panelItem);
            }

            // 添加固定位置的按钮
            Panel addPanel = CreateAddPanel();
            ParentPanel.Controls.Add(addPanel);

            isInitPanel = false;
            updateDeviceList();
        }

        /// <summary>
        /// The add card uses the same background as the site cards and holds one label that fills
        /// it; a click on that label adds a site.
        /// </summary>
        private NoFlickerPanel CreateAddPanel()
        {
            var panel = new NoFlickerPanel
            {
                Name = "AddPanel",
                BackColor = Color.Transparent,
                BackgroundImage = _cachedPanelBg,
                BackgroundImageLayout = ImageLayout.Stretch,
                BorderStyle = BorderStyle.None,
                Size = new Size(196, 210),
                Margin = new System.Windows.Forms.Padding(20, 10, 20, 10),
                Padding = new System.Windows.Forms.Padding(0, 0, 0, 10),
                Location = new Point(30, 20),
            };

            var labelAdd = new Label
            {
                Name = "AddLabel",
                Text = @"＋" + LanguageManager.GetString("Form1_PanelSite_Add"),
                Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                AutoSize = false,
                Dock = DockStyle.Fill,
                BackColor = Color.Transparent,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            labelAdd.Click += AddPanel_Click;
            panel.Controls.Add(labelAdd);

            return panel;
        }

        private void AddPanel_Click(object sender, EventArgs e)
        {
            // Addresses must fit the 1 to 255 range that polling and lastSaveTimes allow.
            if (siteNum == 255)
            {
                MessageBox.Show(LanguageManager.GetString("Message_MaxSite"));
                return;
            }

            //对话框按键选择
            var resValue = Utils.CustomDialog_UI(LanguageManager.GetString("Message_Select"),
                LanguageManager.GetString("Message_SelectSiteType"),
                LanguageManager.GetString("Form1_SiteType_WithI"),
                LanguageManager.GetString("Form1_SiteType_WithoutI")
                );

            // Yes adds a site with current readings (type 0), and No adds one with resistance only
            // (type 1); any other result adds nothing. siteNum is raised before the entry is
            // added, so resetPanel finds the count and the list in step.
            if (resValue == DialogResult.Yes)  //版本1
            {
                siteNum++;
                siteList.Add(new SiteData
                {
                    SiteName = "",
                    RValue = null,
                    IValue = null,
                    IUnit = "mA",
                    VersionCode = 0,
                    AlarmStatus = null,
                    RAlarmValue = 0,
                    IAlarmValue = 0,
                    RAlarmStatus = false,
                    IAlarmStatus = false,
                    IsTimeOut = false
                });
                resetPanel();
            }
            else if (resValue == DialogResult.No)  //版本2
            {
                siteNum++;
                siteList.Add(new SiteData
                {
                    SiteName = "",
                    RValue = null,
                    IValue = null,
                    IUnit = "mA",
                    VersionCode = 1,
                    AlarmStatus = null,
                    RAlarmValue = 0,
                    IAlarmValue = 0,
                    RAlarmStatus = false,
                    IAlarmStatus = false,
                    IsTimeOut = false
                });
                resetPanel();
            }

        }

        //最后一个子控件
        private void DelPanel_Click(object sender, EventArgs e)
        {
            // Whichever card's × was clicked, the last site is removed and siteNum lowered, so the
            // remaining sites keep their addresses.
            var result = MessageBox.Show(LanguageManager.GetString("Message_DelSite"),
                                LanguageManager.GetString("Message_Notice"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                siteNum--;
                siteList.Remove(siteList[siteList.Count - 1]);
                resetPanel();
            }
        }

        /// <summary>
        /// Builds one site card; its control names end with the site number, and other handlers
        /// search for those names. Type 0 cards show resistance, current and alarm rows, while type
        /// 1 cards leave out the current row. deltaY places the alarm row 40 pixels lower for type
        /// 0, so the alarm caption sits at y 130 there and at y 90 for type 1.
        /// </summary>
        private NoFlickerPanel CreateSubPanel(int index)
        {
            int deltaY = siteList[index - 1].VersionCode == 0 ? 40 : 0;

            var panel = new NoFlickerPanel
            {
                Name = $"PanelDItem{index}",
                BackColor = Color.Transparent,
                BackgroundImage = _cachedPanelBg,
                BackgroundImageLayout = ImageLayout.Stretch,
                BorderStyle = BorderStyle.None,
                Size = new Size(196, 220),
                Margin = new System.Windows.Forms.Padding(20, 10, 20, 10),
                Padding = new System.Windows.Forms.Padding(0, 0, 0, 10),
                Location = new Point(30, 20),
                //默认未设置v1版,直接初始化包含i的控件，再次设置版本隐藏即可
                Tag = index
            };
            //删除
            var labelDel = new Label
            {
                Name = $"LabelDItemDel{index}",
                Text = "×",
                BackColor = Color.Red,
                Location = new Point(168, 0),
                Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.White,
                AutoSize = true,
                Tag = index
            };
            //设备地址
            var labelDUrl = new Label
            {
                Name = $"LabelDItemUrl{index}",
                Text = $"{index}",
                Location = new Point(85, 16),
                Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                AutoSize = true,
                Size = new Size(30, 25),
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter
            };
            // 添加 "R：" 和 "A：" 标签
            var labelR = new Label
            {
                Name = $"LabelDItemR{index}",
                Text = LanguageManager.GetString("Form1_PanelSite_R"),
                Location = new Point(13, 54),
                Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.White,
                Size = new Size(49, 19)
            };

            var labelA = new Label
            {
                Name = $"LabelDItemA{index}",
                Text = LanguageManager.GetString("Form1_PanelSite_I"),
                Location = new Point(13, 93),
                Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.White,
                Size = new Size(49, 19)
            };
            // 创建并添加 "Ω" 单位标签
            var labelRUnit = new Label
            {
                Name = $"DItemRUnit{index}",
                Text = "Ω",
                Location = new Point(65, 49),
                Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.White,
                Margin = new System.Windows.Forms.Padding(0), //不空出间距
                TextAlign = ContentAlignment.MiddleRight,
                Size = new Size(108, 29)
            };

            var labelAUnit = new Label
            {
                Name = $"DItemAUnit{index}",
                Location = new Point(65, 88),
                Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.White,
                Margin = new System.Windows.Forms.Padding(0), //不空出间距
                TextAlign = ContentAlignment.MiddleRight,
                Size = new Size(108, 29),
            };

            // 创建并添加数值标签
            var labelRValue = new Label
            {
                BorderStyle = BorderStyle.None,
                Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                Location = new Point(60, 53),
                Name = $"DItemRValue{index}",
                Padding = new System.Windows.Forms.Padding(0),
                ForeColor = siteList[index - 1].IsTimeOut ? Color.Yellow : (siteList[index - 1].RAlarmStatus ? Color.Red : Color.White),
                Size = new Size(86, 22),
                AutoSize = false};
            // Initial colours mirror the stored state: yellow when timed out, otherwise red when
            // the matching alarm flag is set, otherwise white. The current label is always built
            // but is added to the card only for type 0.
            var labelIValue = new Label
            {
                BorderStyle = BorderStyle.None,
                Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = siteList[index - 1].IsTimeOut ? Color.Yellow : (siteList[index - 1].IAlarmStatus ? Color.Red : Color.White),
                Location = new Point(60, 92),
                Name = $"DItemAValue{index}",
                Padding = new System.Windows.Forms.Padding(0),
                Size = new Size(86, 22),
                AutoSize = false,
            };

            // 添加 "报警状态：" 标签
            var labelAlert = new Label
            {
                Name = $"LabelDItemAlarm{index}",
                Text = LanguageManager.GetString("Form1_PanelSite_Alarm"),
                Location = new Point(13, 90 + deltaY),
                Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.White,
                Size = new Size(49, 19)
            };

            // 添加报警状态标签
            var labelAlertValue = new Label
            {
                Name = $"DItemAlarmStatusLabel{index}",
                Location = new Point(65, 85 + deltaY),
                Font = new Font("黑体", 19F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                Margin = new System.Windows.Forms.Padding(0), //不空出间距
                Size = new Size(99, 29),
                ForeColor = siteList[index - 1].IsTimeOut ? Color.Yellow : Color.Red,
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleLeft
            };

            //按钮
            var button = new Button
            {
                Name = $"ButtonDItem{index}",
                Text = siteList[index - 1].SiteName + LanguageManager.GetString("Form1_PanelSite_Set"),
                Location = new Point(20, 168),
                Size = new Size(156, 30),
                Padding = new System.Windows.Forms.Padding(0, 3, 0, 3),
                Font = new Font("黑体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.White,
                TabIndex = index,
                Tag = index,

                BackColor = Color.FromArgb(25, 52, 95),
                FlatStyle = FlatStyle.Flat,
                FlatAppearance = { BorderColor = Color.FromArgb(42, 150, 239), BorderSize = 1, MouseOverBackColor = Color.FromArgb(38, 78, 145) },
                AutoEllipsis = true,
                AutoSize = false
            };

            //自绘Label边框
            labelDUrl.Paint += AddressLabel_Paint;

            // The button and the panel carry the site number in Tag, and SubPanelButton_Click and
            // SubPanel_MouseMove read it back.
            button.Click += SubPanelButton_Click;
            labelDel.Click += DelPanel_Click;

            // Formatting is on, and the null value is given per binding: a null RValue shows "---"
            // and a null AlarmStatus shows a blank. ChangeSiteView pushes new values into these
            // labels after each reply.
            labelRValue.DataBindings.Add("Text", siteList[index - 1], nameof(SiteData.RValue), true, DataSourceUpdateMode.OnPropertyChanged, "---");

            labelAlertValue.DataBindings.Add("Text", siteList[index - 1], nameof(SiteData.AlarmStatus), true, DataSourceUpdateMode.OnPropertyChanged, " ");


            panel.Controls.Add(labelDel);
            panel.Controls.Add(labelDUrl);
            panel.Controls.Add(labelR);
            panel.Controls.Add(labelRUnit);
            panel.Controls.Add(labelRValue);

            // 根据版本添加 A相关控件
            if (siteList[index - 1].VersionCode == 0)
            {
                // IUnit is bound without formatting, so the unit text is shown exactly as stored,
                // "mA" or "A".
                labelIValue.DataBindings.Add("Text", siteList[index - 1], nameof(SiteData.IValue), true, DataSourceUpdateMode.OnPropertyChanged, "---");

                labelAUnit.DataBindings.Add("Text", siteList[index - 1], nameof(SiteData.IUnit), false, DataSourceUpdateMode.OnPropertyChanged, null);
                panel.Controls.Add(labelA);
                panel.Controls.Add(labelAUnit);
                panel.Controls.Add(labelIValue);
            }

            //报警状态
            panel.Controls.Add(labelAlert);
            panel.Controls.Add(labelAlertValue);

            //设置按钮
            panel.Controls.Add(button);
            //层叠
            labelRValue.BringToFront();
            // Value labels must sit above the unit labels that overlap them. For example,
            // DItemRUnit at x 65 with width 108 covers DItemRValue at x 60 with width 86.
            labelIValue.BringToFront();
            labelAlertValue.BringToFront();


            //鼠标移动时对应的显示状态提示
            panel.MouseMove += SubPanel_MouseMove;
            panel.MouseLeave += SubPanel_MouseLeave;

            return panel;
        }
        //鼠标离开控件区域关闭ToolTip显示
        private void SubPanel_MouseLeave(object sender, EventArgs e)
        {
            var control = sender as Control;
            var screenPos = Control.MousePosition;
            // MouseLeave is also raised when the pointer moves onto one of the card's child
            // labels. The hint is hidden only when the pointer really lies outside the card's
            // client area.
            var pos = control.PointToClient(screenPos);
            if (!control.ClientRectangle.Contains(pos))
            {
                toolTip.Hide(control); //控件局部提示
            }
        }
        private void SubPanel_MouseMove(object sender, EventArgs e)  //移动到子窗口时显示
        {
            var control = sender as Control;
            var screenPos = Control.MousePosition; //全局鼠标坐标
            var pos = control.PointToClient(screenPos); //子窗体桌面坐标系
            // Tag holds the site number set in CreateSubPanel. The hint appears only for a
            // timed-out site, for 2 seconds, 10 pixels above the pointer.
            var id = (int)control.Tag;
            if (id < 0 || id > 256)
            {
                return;
            }
            if (siteList.Count >= id && siteList[id - 1].IsTimeOut)
            {
                //文本一行需要三个张字占位高度
                toolTip.Show(LanguageManager.GetString("Message_OffLine"), control, pos.X, pos.Y - 10, 2000);
            }
        }


        /// <summary>
        /// Draws a 2-pixel white frame and then the address text centred in it. The frame rectangle
        /// is one pixel smaller than the label, so its right and bottom edges stay visible.
        /// </summary>
        private void AddressLabel_Paint(object sender, PaintEventArgs e)
        {
            Label label = sender as Label;
            // 绘制一个边框
            using (Pen whitePen = new Pen(Color.White, 2))
            {
                e.Graphics.DrawRectangle(whitePen, 0, 0, label.Width - 1, label.Height - 1);
            }
            // 使用TextRenderer绘制Label上的文本来确保文本格式正确
            TextRenderer.DrawText(e.Graphics, label.Text, label.Font, new Rectangle(0, 0, label.Width, label.Height), label.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Pauses polling, shows the site dialog for this address, and restarts polling whatever
        /// the result. The site name is copied back only when Form4 returns Cancel, and the button
        /// text is rebuilt from it.
        /// </summary>
        private void SubPanelButton_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            var id = (int)button.Tag;
            if (id < 0 || id > 256)
            {
                MessageBox.Show(LanguageManager.GetString("Message_AddressError"));
                return;
            }
            //刷新表界面
            if (pollingAll != null)
            {
                // The reply handler is removed before stopping, so replies that arrive from now on
                // no longer reach Serial_DataReceived while the dialog uses the port.
                pollingAll.PutDataReceived -= Serial_DataReceived;
                _ = pollingAll?.StopPollingAsync();
            }
            //弹出详细设置
            using (Form4 form4 = new Form4(serial))
            {
                form4.siteName = siteList[id - 1].SiteName;
                form4.siteUrl = id;
                var switchResult = form4.ShowDialog();
                if (switchResult == DialogResult.Cancel)
                {
                    siteList[id - 1].SiteName = form4.siteName;
                    button.Text = siteList[id - 1].SiteName + LanguageManager.GetString("Form1_PanelSite_Set");
                }

                updateDeviceList();
            }
        }

        /// <summary>
        /// Passes the current layout, contact texts and global site type to Form2. OK applies them
        /// and rebuilds the cards through resetPanel, which also restarts polling; any other result
        /// only restarts polling.
        /// </summary>
        private void MenuItemBaseSetting_Click(object sender, EventArgs e)
        {
            //刷新表界面
            if (pollingAll != null)
            {
                pollingAll.PutDataReceived -= Serial_DataReceived;
                _ = pollingAll?.StopPollingAsync();
            }
            //弹出详细设置
            using (Form2 form2 = new Form2(serial, devicesAll, pollingAll))
            {
                form2.siteTotal = siteNum;
                form2.viewCol = ParentPanel.ColumnCount;
                form2.officeInfo = OfficeInfo;
                form2.telePhoneNumber = TelePhoneNumber;
                form2.allVersionCode = allVersionCode;
                var resValue = form2.ShowDialog(); //跳出弹窗同时暂停了Form1 使Form1不可操做
                if (resValue == DialogResult.OK)
                {
                    siteNum = form2.siteTotal;
                    columnNum = form2.viewCol;
                    ParentPanel.ColumnCount = form2.viewCol;
                    // A type of -1 from the dialog, or the same type as before, leaves every
                    // site's type unchanged. Only a new value is forced onto all sites in the next
                    // resetPanel.
                    if (form2.allVersionCode != -1 && allVersionCode != form2.allVersionCode)
                    {
                        allVersionCode = form2.allVersionCode;
                        isInitPanel = true;
                    }
                    OfficeInfo = form2.officeInfo;
                    TelePhoneNumber = form2.telePhoneNumber;
                    OfficeText.Text = OfficeInfo;
                    TelephoneNum.Text = TelePhoneNumber;
                    resetPanel();
                }
                else
                {
                    updateDeviceList();
                }
            }
        }

        private void MenuItemSerial_Click(object sender, EventArgs e)
        {
            //刷新表界面
            if (pollingAll != null)
            {
                pollingAll.PutDataReceived -= Serial_DataReceived;
                _ = pollingAll?.StopPollingAsync();
            }

            using (Form3 form3 = new Form3(serial, false))
            {
                // Polling is rebuilt only when the port is open after the dialog; otherwise it
                // stays stopped until updateDeviceList runs again.
                form3.ShowDialog();
                if (serial?.IsOpen ?? false)  //串口是开启状态 串口增加了就更新Device
                {
                    updateDeviceList(); //重新拉起轮询释放
                }
            }
        }

        /// <summary>
        /// Refreshes one card after Serial_DataReceived has changed its SiteData. The labels use
        /// the form's BindingContext, which holds one manager per bound object, and every binding
        /// on that manager rereads the object's properties. Errors are only logged to the console.
        /// </summary>
        private void ChangeSiteView(int index)
        {
            try
            {
                this.BindingContext[siteList[index]].ResumeBinding();
                // Mono's PropertyManager.ResumeBinding is empty, so each bound label also reads its value again.
                foreach (Binding binding in this.BindingContext[siteList[index]].Bindings)
                {
                    binding.ReadValue();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("UI更新异常：" + ex.Message);
            }

        }

        private void D485UrlSeting_Click(object sender, EventArgs e)
        {
            //刷新表界面
            if (pollingAll != null)
            {
                pollingAll.PutDataReceived -= Serial_DataReceived;
                _ = pollingAll?.StopPollingAsync();
            }

            // Same pause pattern as the other menu items. updateDeviceList runs whatever the
            // dialog returns and checks the port itself.
            using (Form5 form5 = new Form5(serial))
            {
                form5.ShowDialog();
                updateDeviceList();
            }
        }
        private void D4GUrlSeting_Click(object sender, EventArgs e)
        {
            //刷新表界面
            if (pollingAll != null)
            {
                pollingAll.PutDataReceived -= Serial_DataReceived;
                _ = pollingAll?.StopPollingAsync();
            }

            //弹出详细设置
            using (Form6 form6 = new Form6(serial))
            {
                form6.ShowDialog();
                updateDeviceList();
            }
        }

        /// <summary>
        /// Asks for confirmation. Yes stops polling, detaches the reply and port-status handlers
        /// and closes the port, and the data is saved later in OnApplicationExit. No cancels the
        /// close.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            var resValue = MessageBox.Show(LanguageManager.GetString("Message_CloseProgram"),
                                LanguageManager.GetString("Message_Notice"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning);
            if (resValue == DialogResult.Yes)
            {
                if (pollingAll != null)
                {
                    pollingAll.PutDataReceived -= Serial_DataReceived;
                    _ = pollingAll?.StopPollingAsync();
                }
                serial.PortStatusChanged -= Serial_PortStatusChanged;
                serial.Close();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Toggles between en-US and zh-CN based on the current UI culture name, and any other
        /// culture switches to en-US. resetPanel then rebuilds the cards, whose texts come from
        /// LanguageManager, and restarts polling.
        /// </summary>
        private void ChangeLanguage_Click(object sender, EventArgs e)
        {
            _ = pollingAll?.StopPollingAsync();
            string currentCulture = Thread.CurrentThread.CurrentUICulture.Name;
            string targetCulture = currentCulture == "en-US" ? "zh-CN" : "en-US";
            LanguageManager.SetLanguage(targetCulture);
            LanguageManager.ApplyLanguageToForm(this);
            resetPanel();
        }

        private void MenuItemHelp_Click(object sender, EventArgs e)
        {
            //查看帮助文档
            using (FormHelp formHelp = new FormHelp())
            {
                formHelp.ShowDialog();
            }
        }
    }
}

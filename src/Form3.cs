/*
 * Lets the user pick one of the machine's serial port names and open it at 9600 baud through a
 * shared SerialManager, or close it again. Load subscribes to the manager's status event and fills
 * the list. FormClosing removes that subscription. When the manager reports the port closed, the
 * buttons are reset and the list is rescanned. Closing the dialog on first open with no open port
 * ends the process.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace FENDARIA
{
    public partial class Form3 : Form
    {
        private SerialManager serial;
        private bool isFirstOpen;
        public Form3(SerialManager serial, bool isFirstOpen)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls already exist when their text is
            // translated.
            InitializeLanguage();
            this.serial = serial;
            this.isFirstOpen = isFirstOpen;
        }

        private void InitializeLanguage()
        {
            LanguageManager.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
            LanguageManager.ApplyLanguageToForm(this);
        }

        /// <summary>
        /// 窗体加载事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form3_Load(object sender, EventArgs e)
        {
            // Paired with the unsubscribe in FormClosing, so a closed dialog stops receiving
            // status events.
            serial.PortStatusChanged += Serial_PortStatusChanged;
            getAllPort();
            if (serial?.IsOpen??false)
            {
                ClosePortButton.Enabled = true;
                OpenPortButton.Enabled = false;
            }
            else
            {
                ClosePortButton.Enabled = false;
                OpenPortButton.Enabled = true;
            }
        }

        private void Serial_PortStatusChanged(bool isOpen)
        {           
            if (!isOpen)
            {
                // Invoke runs the control updates on the form's own thread, whichever thread
                // raised the event.
                this.Invoke(new MethodInvoker(() =>
                {
                    ClosePortButton.Enabled = false;
                    OpenPortButton.Enabled = true;
                    getAllPort();
                }));               
            }
        }

        /// <summary>
        /// 获取计算机的所有串口
        /// </summary>
        private void getAllPort()
        {
            try
            {
                comports.Items.Clear();
                // Clearing the text too means no stale port name stays visible when the scan finds
                // nothing.
                comports.Text = string.Empty;
                string[] ports = SerialPort.GetPortNames();
                //将搜索到的串口名字添加到combobox中
                if (ports.Length > 0)
                {
                    comports.Items.AddRange(ports); //添加扫描到的所有串口
                    comports.SelectedItem = ports[0]; //默认选中第一个串口
                }

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }

        }


        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenPortButton_Click(object sender, EventArgs e)
        {
            string port = comports.SelectedItem?.ToString();
            // An empty list leaves SelectedItem null, so this branch shows the error message
            // instead.
            if (port != null&&port.Length>0)
            {
                try
                {
                    // On success the dialog closes right away; if Open throws, the dialog stays
                    // open so another port can be tried.
                    serial.Open(port, 9600);
                    this.Close();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(LanguageManager.GetString("Message_SerialOpenfail") + exc.Message, LanguageManager.GetString("Message_error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(LanguageManager.GetString("Message_SerialError"), LanguageManager.GetString("Message_error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ClosePortButton_Click(object sender, EventArgs e)
        {
            try
            {
                serial.Close();                
                // The buttons swap only if Close returns without throwing.
                ClosePortButton.Enabled = false;
                OpenPortButton.Enabled = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RefreshPortButton_Click(object sender, EventArgs e)
        {
            getAllPort();
        }

        private void Form3_FormClosing(object sender, FormClosingEventArgs e)
        {
            serial.PortStatusChanged -= Serial_PortStatusChanged;
            // Also fires when the window is closed from the title bar, so the process exits if no
            // port was ever opened on first start.
            if (!serial.IsOpen&&isFirstOpen)
            {
                Environment.Exit(0);
            }
        }
    }
}

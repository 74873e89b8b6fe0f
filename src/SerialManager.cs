/*
 * Wraps one SerialPort. Each DataReceived event is drained into a byte array and passed to the
 * DataReceived subscribers, and a timer checks the port every 2 seconds and raises
 * PortStatusChanged when its state flips. The port counts as connected only while the system still
 * lists its name and it is open, so a closed port is reported on the next tick. Both events are
 * raised on threads other than the UI thread.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace FENDARIA
{
    public class SerialManager
    {
        public SerialPort Port { get; private set; }

        public event Action<byte[]> DataReceived;

        public event Action<bool> PortStatusChanged;

        /// <summary>
        /// A System.Threading.Timer, so CheckConnection runs on a thread-pool thread; it fires at
        /// once and then every 2000 ms.
        /// </summary>
        private Timer _monitoringTimer;
        /// <summary>
        /// Starts false, so no change is raised until the port is first seen open.
        /// </summary>
        private bool _lastConnectionState;

        public SerialManager()
        {
            Port = new SerialPort();
            Port.DataReceived += OnDataReceived;
            Port.ErrorReceived += OnErrorReceived;

            // 启动连接状态监控定时器，每2秒检查一次串口状态
            _monitoringTimer = new Timer(CheckConnection, null, 0, 2000);
        }

        void OnErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            Console.WriteLine($"串口错误: {e.EventType}");

            // 关键错误：数据丢失
            if (e.EventType == SerialError.RXOver || e.EventType == SerialError.Overrun)
            {
                Console.WriteLine("缓冲区错误 - 优化处理逻辑");
                OptimizeDataProcessing(); // 优化数据处理
            }
            // 数据格式错误
            else if (e.EventType == SerialError.RXParity || e.EventType == SerialError.Frame)
            {
                Console.WriteLine("数据格式错误 - 检查波特率和配置");
            }
            // 发送缓冲区满
            else if (e.EventType == SerialError.TXFull)
            {
                Console.WriteLine("发送缓冲区满 - 降低发送速度");
            }
        }

        /// <summary>
        /// Any exception from discarding or resizing is swallowed, so this never throws into the
        /// error event.
        /// </summary>
        void OptimizeDataProcessing()
        {
            try
            {
                // 1. 清空缓冲区
                Port.DiscardInBuffer();

                // 2. 增大缓冲区（需要在打开端口前设置）
                if (Port.ReadBufferSize < 65536)
                {
                    Port.ReadBufferSize = 65536;
                }

                Console.WriteLine("已优化缓冲区设置");
            }
            catch { }
        }


        /// <summary>
        /// Only a change from the last seen state raises PortStatusChanged, and a lost connection
        /// also closes the port.
        /// </summary>
        private void CheckConnection(object state)
        {
            bool currentState = IsPortConnected();

            // 如果状态发生变化
            if (currentState != _lastConnectionState)
            {
                _lastConnectionState = currentState;
                PortStatusChanged?.Invoke(currentState);

                if (!currentState)
                {
                    // 连接断开，关闭串口
                    Console.WriteLine("串口连接已断开！");
                    HandleDisconnection();
                }
                else
                {
                    // 连接恢复
                    Console.WriteLine("串口连接已恢复！");
                }
            }
        }

        // 检查串口连接状态
        private bool IsPortConnected()
        {
            try
            {
                // 检查端口是否在系统可用列表中
                bool portExists = Array.Exists(SerialPort.GetPortNames(),
                    port => port == Port.PortName);
                if (!portExists)
                {
                    return false;
                }

                // 检查端口是否已打开
                if (Port.IsOpen)
                {
                    int bytesRead = Port.BytesToRead; // 这不会发送数据
                    return true; // 如果能读取属性，说明端口工作正常
                }

                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false; // 端口被占用或权限不足
            }
            catch (System.InvalidOperationException)
            {
                return false; // 端口已关闭
            }
            catch (Exception)
            {
                return false; // 其他异常
            }
        }

        private void HandleDisconnection()
        {
            try
            {
                if (Port.IsOpen)
                {
                    Port.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"关闭串口时出错: {ex.Message}");
            }
        }

        private void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            // Reads what is buffered and hands on what the read returned; an event with nothing
            // to read is ignored.
            int bytes = Port.BytesToRead;
            if (bytes < 1)
                return;
            byte[] buffer = new byte[bytes];
            // Read may return fewer bytes than asked for, so the array is trimmed to the count
            // actually read before it is passed on.
            bytes = Port.Read(buffer, 0, bytes);
            Array.Resize(ref buffer, bytes);
            DataReceived?.Invoke(buffer);



        }

        /// <summary>
        /// Reopens the port with the new name and baud rate if it is already open; other settings
        /// keep their current values. Exceptions from Open reach the caller, and on success
        /// PortStatusChanged(true) is raised directly.
        /// </summary>
        public void Open(string portName, int baudRate)
        {
            if (Port.IsOpen)
                Port.Close();

            Port.PortName = portName;
            Port.BaudRate = baudRate;
            Port.Open();
            PortStatusChanged?.Invoke(true);
        }

        /// <summary>
        /// Raises no event itself; the monitoring timer reports the change when it next sees the
        /// port closed.
        /// </summary>
        public void Close()
        {
            try
            {
                if (Port.IsOpen)
                    Port.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"关闭串口时出错: {ex.Message}");
            }
        }

        public bool IsOpen => Port.IsOpen;
    }
}

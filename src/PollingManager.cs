/*
 * Drives a Modbus RTU master over a SerialManager. A background loop sends one read request per
 * device for the current command and waits for each reply, then moves to the next command after a
 * full pass. Replies arrive on the serial event thread through OnSerialDataReceived, which
 * rebuilds frames in per-device buffers and either forwards them or completes a pending setting
 * command. SendSettingCommandAsync stops polling and does not restart it, so callers must call
 * StartPolling again.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FENDARIA
{
    public class PollingManager
    {
        private SerialManager _serial;
        private List<Device> _devices;
        private bool _running = false;
        /// <summary>
        /// Set by the receive handler when a frame from the device being polled arrives, and reset
        /// by WaitForResponseAsync when it consumes it.
        /// </summary>
        private bool _lastResponseReceived;
        /// <summary>
        /// True for the whole of SendSettingCommandAsync. While it is set, the polling loop idles
        /// and received frames are matched against the setting instead of being forwarded.
        /// </summary>
        private bool _isSetting = false;

        /// <summary>
        /// _deviceIndex picks the device in _devices and _commandIndex the entry in that device's
        /// Commands. The receive handler also uses _deviceIndex to choose the buffer that new bytes
        /// go to.
        /// </summary>
        private int _deviceIndex = 0;
        private int _commandIndex = 0;

        private Task _pollingTask;
        private CancellationTokenSource _cts;
        /// <summary>
        /// Completed by the receive handler with true or false once a reply matching the pending
        /// setting command arrives; each setting command gets a new one.
        /// </summary>
        private TaskCompletionSource<bool> _settingResponseTcs;
        public event Action<int> putCurrentDeviceAddress;

        public int CurrentDeviceIndex => _deviceIndex;
        public int CurrentCommandIndex => _commandIndex;
        public bool IsRunning => _running;
        public event Action<byte[]> PutDataReceived;
        /// <summary>
        /// 全局锁
        /// </summary>
        private object _lock = new object();

        // 每个设备的接收缓冲区
        private Dictionary<byte, List<byte>> _deviceBuffers = new Dictionary<byte, List<byte>>();

        /// <summary>
        /// Unix-millisecond timestamps taken when device 0 is about to be polled and when a pass
        /// ends, used by MoveNextAsync to stretch each pass to 1000 ms.
        /// </summary>
        long start;
        long end;
        /// <summary>
        /// Address, function type and register byte of the pending setting command, in that order,
        /// used to recognise its reply.
        /// </summary>
        private byte[] sendTypeBytes;
        /// <summary>
        /// Records whether OnSerialDataReceived is attached to the serial DataReceived event, so
        /// that it is attached at most once.
        /// </summary>
        private bool _isDataReceivedHandlerBound = false;


        public PollingManager(SerialManager serial, List<Device> devices)
        {
            _serial = serial;
            _devices = devices;

            // 初始化每个设备的接收缓冲区
            foreach (var device in _devices)
            {
                _deviceBuffers[device.Address] = new List<byte>();
            }
        }

        /// <summary>
        /// Does nothing if a loop is running or its task has not finished. The loop needs a
        /// non-empty device list, and each device needs at least as many commands as the first
        /// device, because the command index wraps on the first device's count. An index error ends
        /// the loop through the catch, and the loop also ends by itself when the port closes.
        /// </summary>
        public void StartPolling()
        {
            lock (_lock)
            {
                if (_running || (_pollingTask != null && !_pollingTask.IsCompleted))
                {
                    return;
                }
                _running = true;
                _lastResponseReceived = false;
                _cts = new CancellationTokenSource();
                _deviceIndex = 0;
                _commandIndex = 0;

                // The token passed here only keeps the task from starting if it is cancelled
                // first; once running, the loop checks the token on each iteration.
                _pollingTask = Task.Run(async () =>
                {

                    try
                    {
                        // 确保只绑定一次，避免事件处理程序的重复注册
                        if (!_isDataReceivedHandlerBound)
                        {
                            _serial.DataReceived += OnSerialDataReceived;
                            _isDataReceivedHandlerBound = true;
                        }

                        while (_running && _serial.IsOpen && !_cts.IsCancellationRequested)
                        {
                            //如果当前正在查询或设置，等待
                            if (_isSetting)
                            {
                                await Task.Delay(50);
                                continue;
                            }


                            //当前是第一次访问时设备
                            if (_deviceIndex == 0)
                            {
                                start = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                            }
                            var device = _devices[_deviceIndex];
                            var command = device.Commands[_commandIndex];

                            var frame = BuildCommandFrame(device.Address, command.FunctionCode);
                            Console.WriteLine("轮询发送内容：" + BitConverter.ToString(frame).Replace("-", " ") + "，发送时间：" + $"{DateTime.Now:HH: mm: ss.fff}");
                            // 发送指令（做完整异常处理）
                            bool sendSuccess = true;
                            try
                            {
                                _serial.Port.Write(frame, 0, frame.Length);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine($"轮询发送异常：{ex}");
                                sendSuccess = false;
                            }
                            // A failed write skips the wait and goes straight to the next device,
                            // leaving the device's timeout flag unchanged.
                            if (sendSuccess)
                            {
                                //通知UI当前轮询到的设备
                                putCurrentDeviceAddress?.Invoke(device.Address);

                                // 等待响应或超时
                                bool responseReceived = await WaitForResponseAsync(command.TimeoutMs);
                                if (!responseReceived)
                                {
                                    Console.WriteLine($"超时: 设备{device.Address:X2} 指令{command.Name} {DateTime.Now:HH: mm: ss.fff}");
                                    device.isTimeOut = true;
                                }
                                else
                                {
                                    device.isTimeOut = false;
                                    command.LastTime = DateTime.Now;
                                    // After a reply, the loop pauses for the command's TimeoutMs
                                    // again. A command with TimeoutMs 300 therefore spends up to
                                    // 300 ms waiting for its reply plus 300 ms of pause.
                                    await Task.Delay(command.TimeoutMs); // 固定延时时间

                                }
                            }

                            await MoveNextAsync(); // 处理切换逻辑
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"轮询线程异常：{ex}");
                    }
                    finally
                    {
                        // However the loop ends, polling counts as stopped and can be started again.
                        _running = false;
                    }
                }, _cts.Token);
            }
        }

        /// <summary>
        /// Blocks the caller until the loop task ends. The lock is released before waiting because
        /// the loop takes _lock while waiting for a reply, so holding it here would leave both
        /// sides stuck. Afterwards the task and token are cleared and the receive handler is
        /// detached.
        /// </summary>
        public void StopPolling()
        {
            Task taskToWait = null;

            lock (_lock)
            {
                // Also passes when the loop ended by itself: _running is then false, but the
                // finished task is still referenced and is cleared below.
                if (!_running && _pollingTask == null)
                    return;

                _running = false;
                _cts?.Cancel();
                taskToWait = _pollingTask;
            }

            // 释放锁后再等待任务完成
            if (taskToWait != null && !taskToWait.IsCompleted)
            {
                try
                {
                    taskToWait.Wait();  // 确保线程退出
                }
                catch (Exception ex)
                {
                    Console.WriteLine("原关闭轮询方法-等待就任务退出时异常" + ex);
                }
            }

            lock (_lock)
            {
                _pollingTask = null;   // 清理任务引用
                _cts = null;           // 清理取消标记
            }
            // 解绑事件处理程序
            if (_isDataReceivedHandlerBound)
            {
                _serial.DataReceived -= OnSerialDataReceived;
                _isDataReceivedHandlerBound = false;
            }

            Console.WriteLine("原停止轮询方法 -轮询已完全停止");
        }

        /// <summary>
        /// Same steps as StopPolling, but it awaits the loop task instead of blocking. Any
        /// exception from that await is logged, not rethrown.
        /// </summary>
        public async Task StopPollingAsync()
        {
            Task taskToWait = null;

            lock (_lock)
            {
                if (!_running && _pollingTask == null)
                    return;

                _running = false;
                _cts?.Cancel();
                taskToWait = _pollingTask;
            }

            // 现在释放锁再等待任务完成
            try
            {
                if (taskToWait != null)
                {
                    await taskToWait;  // 异步等待任务真正退出
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("等待就任务退出时异常" + ex);
            }

            lock (_lock)
            {
                _pollingTask = null;   // 清理任务引用
                _cts = null;           // 清理取消标记
            }
            // 解绑事件处理程序
            if (_isDataReceivedHandlerBound)
            {
                _serial.DataReceived -= OnSerialDataReceived;
                _isDataReceivedHandlerBound = false;
            }

            Console.WriteLine("轮询已完全停止");
        }


        /// <summary>
        /// 切换到下一个查询
        /// </summary>
        /// <returns></returns>
        private async Task MoveNextAsync()
        {
            // Example: with 3 devices and a pass that took 400 ms, this waits 600 ms before the
            // command index advances. A pass of 1000 ms or more gets no wait.
            // The index never passes the last device, even for a moment, as the receive handler
            // reads it on the serial thread.
            if (_deviceIndex + 1 >= _devices.Count)
            {
                _deviceIndex = 0;
                _commandIndex++;
                end = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                var difValue = (int)(end - start);

                var dif = 1000;
                if (difValue < dif)
                {
                    var time = dif - difValue;
                    await Task.Delay(time);
                }
                // The wrap point is the first device's command count, used for all devices.
                if (_commandIndex >= _devices[0].Commands.Count)
                {
                    _commandIndex = 0; // 回到第一个指令
                }
            }
            else
            {
                _deviceIndex++;
            }
        }



        /// <summary>
        /// 串口接收到的数据处理  支持分包、粘包的收包处理，对应设备的数据缓存队列 
        /// </summary>
        /// <param name="response"></param>
        public void OnSerialDataReceived(byte[] response)
        {
            // Runs on the thread that raised the serial event and holds _lock, which
            // WaitForResponseAsync also takes to read the response flag. Bytes go into the buffer
            // of whichever device is current at that moment. Every complete frame is handled in
            // one call, and a partial frame is kept for the next chunk.
            lock (_lock)
            {
                var device = _devices[_deviceIndex];
                byte addr = device.Address;
                var buffer = _deviceBuffers[addr];
                buffer.AddRange(response);

                while (TryExtractFrame(buffer, out byte[] frame))
                {
                    // 是否属于设置命令
                    if (_isSetting && _settingResponseTcs != null && !_settingResponseTcs.Task.IsCompleted)
                    {
                        if (ModbusResponseParser.TryParseResponse(frame, out byte deviceAddress, out byte[] dataSegment))
                        {
                            // A write reply (0x06) matches when its address, function and register
                            // byte equal those recorded in sendTypeBytes.
                            if (frame[1] == 0x06 && frame[1] == sendTypeBytes[1] && frame[0] == sendTypeBytes[0] && frame[3] == sendTypeBytes[2])
                            {
                                _settingResponseTcs.SetResult(true);
                            }
                            else if (frame[1] == 0x03)
                            {
                                // A read reply counts only when the setting was a read of register
                                // 0x0A or 0x0B. Data 00 01 completes with true, 00 00 with false,
                                // and any other value leaves the setting pending.
                                if (frame[1] == sendTypeBytes[1] && frame[0] == sendTypeBytes[0] && (sendTypeBytes[2] == 0x0A || sendTypeBytes[2] == 0x0B))
                                {
                                    if (dataSegment.Length >= 2)
                                    {
                                        if (dataSegment[0] == 0x00 && dataSegment[1] == 0x01)
                                        {
                                            _settingResponseTcs.SetResult(true);
                                        }
                                        else if (dataSegment[0] == 0x00)
                                        {
                                            if (dataSegment[1] == 0x00)
                                            {
                                                _settingResponseTcs.SetResult(false);
                                            }
                                        }
                                    }
                                }
                            }
                        }


                    }
                    else
                    {
                        //判断是否是设备请求包
                        if (_running)
                        {
                            // While polling, a frame is accepted only if its address byte equals
                            // the device being polled; frames from other addresses are dropped.
                            Console.WriteLine("当前发送的设备地址：" + addr.ToString());
                            Console.WriteLine("当前接收到的设备地址：" + frame[0].ToString());
                            if (addr == frame[0])
                            {
                                //设备正常响应
                                _lastResponseReceived = true;

                                // PutDataReceived is invoked directly on this thread with _lock
                                // held, so handlers that touch controls must marshal to the UI
                                // thread themselves.
                                Console.WriteLine("开启轮询时-提取完整且格式正确的报文：" + BitConverter.ToString(frame).Replace("-", " "));
                                //发布事件到UI线程处理
                                PutDataReceived?.Invoke(frame);
                            }

                        }
                        else
                        {

                            {
                                //设备正常响应
                                _lastResponseReceived = true;
                                // With polling stopped, for example after SendData, every frame
                                // that passes the CRC check is forwarded whatever its address.
                                Console.WriteLine("关闭轮询时-提取完整且格式正确的报文：" + BitConverter.ToString(frame).Replace("-", " "));
                                //发布事件到UI线程处理
                                PutDataReceived?.Invoke(frame);
                            }

                        }

                    }

                }
            }
        }

        /// <summary>
        /// 等待响应
        /// </summary>
        /// <param name="timeoutMs"></param>
        /// <returns></returns>
        private async Task<bool> WaitForResponseAsync(int timeoutMs)
        {
            // Checks the flag every 20 ms until it is set or timeoutMs has passed, and a stop ends
            // the wait early with false. Example: timeoutMs 100 checks at 0, 20, 40, 60 and 80 ms,
            // then returns false after the fifth delay.
            int waited = 0;
            while (waited < timeoutMs && _running)
            {
                lock (_lock)
                {
                    if (_lastResponseReceived)
                    {
                        _lastResponseReceived = false;
                        return true;
                    }
                }
                await Task.Delay(20);
                waited += 20;
            }
            return false;
        }

        private byte[] BuildCommandFrame(byte addr, byte funcCode)
        {
            // Builds a Modbus read request (function 0x03) at register address 0x00 followed by
            // funcCode. Code 0x01 reads 12 registers and any other code reads 1; for example,
            // address 0x01 with code 0x01 gives 01 03 00 01 00 0C plus the CRC.
            byte[] frame = new byte[8];
            frame[0] = addr;
            frame[1] = 0x03; // 功能码（一般为读取）
            frame[2] = 0x00; // 数据域起始地址
            frame[3] = funcCode;
            frame[4] = 0x00; // 数据域长度
            frame[5] = (byte)(funcCode == 0x01 ? 0x0C : 0x01);
            AddCRC(frame);
            return frame;
        }

        /// <summary>
        /// Same Modbus CRC-16 as CRC16.AddCRC: it covers all but the last two bytes and stores the
        /// result in them, low byte first.
        /// </summary>
        private void AddCRC(byte[] data)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < data.Length - 2; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) != 0)
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    else
                        crc >>= 1;
                }
            }
            data[data.Length - 2] = (byte)(crc & 0xFF);        // 低字节
            data[data.Length - 1] = (byte)((crc >> 8) & 0xFF); // 高字节
        }

        /// <summary>
        /// Writes one 8-byte frame (address, type, 0x00, funcCode, data[0], data[1], CRC) and
        /// returns without waiting for a reply. It returns false while polling runs, when data is
        /// not two bytes long, or when the write throws.
        /// </summary>
        public bool SendData(byte addr, byte funcCode, byte[] data, byte type = 0x06)
        {
            if (addr < 1 || addr > 255)
                return false;

            if (data.Length != 2)
                return false;

            if (_running)
            {
                return false;
            }

            {
                byte[] frame = new byte[8];
                frame[0] = addr;
                frame[1] = type;
                frame[2] = 0x00;
                frame[3] = funcCode;
                frame[4] = data[0];
                frame[5] = data[1];
                AddCRC(frame);

                try
                {
                    _serial.Port.Write(frame, 0, frame.Length);  //暂时只有写操作
                    return true;
                }
                catch (Exception)
                {

                    return false;
                }
            }
        }

        /// <summary>
        /// 发送设置命令并等待响应
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="funcCode"></param>
        /// <param name="data"></param>
        /// <param name="timeoutMs"></param>
        /// <returns></returns>
        public async Task<bool> SendSettingCommandAsync(byte addr, byte funcCode, byte[] data, byte type = 0x06, int timeoutMs = 1000)
        {
            // Returns true only if a matching reply completes the wait with true before timeoutMs
            // elapses. A timeout, a negative reply or a write error gives false, and the call
            // returns false at once if another setting is in progress or the port is closed.
            bool result = false;

            //设置加锁操作
            lock (_lock)
            {
                if (_isSetting || !_serial.IsOpen)
                    return false;
                _isSetting = true;
            }

            // 停止轮询
            await StopPollingAsync();

            // 永远每次都新建 TaskCompletionSource
            _settingResponseTcs = new TaskCompletionSource<bool>();

            // 绑定事件
            BindDataReceivedHandler();

            // 构建并发送
            byte[] frame = new byte[8];
            frame[0] = addr;
            frame[1] = type;
            frame[2] = 0x00;
            frame[3] = funcCode;
            frame[4] = data[0];
            frame[5] = data[1];
            AddCRC(frame);
            // Recorded before the write, so the receive handler can match a reply that arrives
            // right after it.
            sendTypeBytes = new byte[] { addr, type, funcCode };

            try
            {
                _serial.Port.Write(frame, 0, frame.Length);

                var completedTask = await Task.WhenAny(_settingResponseTcs.Task, Task.Delay(timeoutMs));

                UnbindDataReceivedHandler();
                result = (completedTask == _settingResponseTcs.Task && _settingResponseTcs.Task.Result);
            }
            catch (Exception ex)
            {
                Console.WriteLine("发送失败：" + ex.Message);
            }
            finally
            {
                lock (_lock)
                {
                    _isSetting = false;
                }
            }

            return result;
        }

        /// <summary>
        /// C#提取完整且格式正确的报文
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="frame"></param>
        /// <returns></returns>
        private bool TryExtractFrame(List<byte> buffer, out byte[] frame)
        {
            Console.WriteLine($"TryExtractFrame:{BitConverter.ToString(buffer.ToArray()).Replace("-", " ")},时间：{DateTime.Now:HH: mm: ss.fff}");
            frame = null;
            // Reads frames from the start of the buffer: a 0x03 reply is 5 bytes plus the count in
            // its third byte, and a 0x06 reply is always 8 bytes. Example: 01 03 02 00 01 plus the
            // CRC is 2 + 5 = 7 bytes. Until that many bytes are buffered, the method returns false
            // and keeps them.
            if (buffer.Count < 5)  // 最小帧长度：地址(1) + 功能码(1) + CRC(2)
                return false;

            byte addr = buffer[0];
            byte function = buffer[1];
            int totalLength = 0;

            if (function == 0x03)
            {
                if (buffer.Count < 3)
                    return false;

                byte byteCount = buffer[2];
                totalLength = 1 + 1 + 1 + byteCount + 2; // 帧总长度 = 地址+功能+字节数+数据+CRC
            }
            else if (function == 0x06)
            {
                totalLength = 1 + 1 + 6;
            }
            else
            {
                // 未知功能码，丢弃错误数据，防止卡住
                buffer.Clear();
                return false;
            }

            if (buffer.Count < totalLength)
                return false;

            // 提取一帧
            frame = buffer.Take(totalLength).ToArray();

            // CRC校验
            ushort receivedCRC = (ushort)(frame[totalLength - 2] | (frame[totalLength - 1] << 8));
            // The received CRC is read low byte first and compared with
            // ModbusResponseParser.ComputeCRC over every byte before it.
            ushort computedCRC = ModbusResponseParser.ComputeCRC(frame, totalLength - 2);

            if (receivedCRC != computedCRC)
            {
                // CRC失败，丢一个字节重新找帧头
                buffer.RemoveAt(0);
                // Dropping one byte per retry moves the search to the next possible frame start;
                // each retry has one byte fewer, so the recursion always ends.
                return TryExtractFrame(buffer, out frame);
            }

            // 匹配成功后，移除已处理的帧数据
            buffer.RemoveRange(0, totalLength);
            return true;
        }


        /// <summary>
        /// C#绑定动态绑定/解绑事件
        /// </summary>
        public void BindDataReceivedHandler()
        {
            // Both methods test and change the bound flag under _lock, so repeated calls attach or
            // detach the handler at most once.
            lock (_lock)
            {
                if (!_isDataReceivedHandlerBound)
                {
                    //临时绑定
                    Console.WriteLine("临时绑定");
                    _serial.DataReceived += OnSerialDataReceived;
                    _isDataReceivedHandlerBound = true;
                }
            }
        }

        public void UnbindDataReceivedHandler()
        {
            lock (_lock)
            {
                if (_isDataReceivedHandlerBound)
                {
                    //临时解绑
                    Console.WriteLine("临时解绑");
                    _serial.DataReceived -= OnSerialDataReceived;
                    _isDataReceivedHandlerBound = false;
                }
            }
        }
    }
}

// Stand-in for System.IO.Ports.SerialPort, compiled in only when not building on Windows: Mono's never raises
// DataReceived and cannot open a pseudo-terminal. It opens PortName's device path, reads it on a background thread
// and raises DataReceived on that thread for each chunk read, as the real one does. Only the called members are here.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public delegate void SerialErrorReceivedEventHandler(object sender, SerialErrorReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Always Chars here. The library also reports Eof when the end-of-file character arrives.
        /// </summary>
        public SerialData EventType { get; } = SerialData.Chars;
    }

    public class SerialErrorReceivedEventArgs : EventArgs
    {
        public SerialError EventType { get; set; }
    }

    public class SerialPort
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int Fd;
            public short Events;
            public short Revents;
        }

        [DllImport("libc", EntryPoint = "open", SetLastError = true)]
        private static extern int SysOpen(string path, int flags);

        [DllImport("libc", EntryPoint = "close")]
        private static extern int SysClose(int fd);

        [DllImport("libc", EntryPoint = "read", SetLastError = true)]
        private static extern IntPtr SysRead(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", EntryPoint = "write", SetLastError = true)]
        private static extern IntPtr SysWrite(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", EntryPoint = "poll", SetLastError = true)]
        private static extern int SysPoll([In, Out] PollFd[] fds, UIntPtr count, int timeoutMs);  // nfds_t: unsigned long

        private readonly List<byte> received = new List<byte>();
        private int fd = -1;
        private Thread reader;

        public event SerialDataReceivedEventHandler DataReceived;

        /// <summary>Never raised: a pseudo-terminal reports no line errors.</summary>
        public event SerialErrorReceivedEventHandler ErrorReceived { add { } remove { } }

        public string PortName { get; set; } = "COM1";
        /// <summary>
        /// Stored only: neither BaudRate nor ReadBufferSize is applied to the opened device. The
        /// library sets the line's speed when it opens the port.
        /// </summary>
        public int BaudRate { get; set; } = 9600;
        public int ReadBufferSize { get; set; } = 4096;
        public bool IsOpen => fd >= 0;

        /// <summary>The serial devices of a Linux machine, USB adapters first.</summary>
        public static string[] GetPortNames()
        {
            return new[] { "ttyUSB*", "ttyACM*", "ttyS*" }
                .SelectMany(pattern => Directory.GetFiles("/dev", pattern).OrderBy(name => name.Length).ThenBy(name => name))
                .ToArray();
        }

        public void Open()
        {
            if (IsOpen)
                throw new InvalidOperationException("The port is already open.");
            int opened = SysOpen(PortName, O_RDWR | O_NOCTTY);
            if (opened < 0)
                throw new IOException($"Cannot open {PortName} (errno {Marshal.GetLastWin32Error()}).");
            lock (received)
                received.Clear();
            fd = opened;
            reader = new Thread(() => ReadLoop(opened)) { IsBackground = true, Name = "SerialPort " + PortName };
            reader.Start();
        }

        private void ReadLoop(int handle)
        {
            var buffer = new byte[4096];
            var fds = new[] { new PollFd { Fd = handle, Events = POLLIN } };
            while (fd == handle)
            {
                fds[0].Revents = 0;
                if (SysPoll(fds, (UIntPtr)1, 100) <= 0 || fd != handle)
                    continue;
                if ((fds[0].Revents & POLLIN) == 0)
                    return;  // hang-up or error: the line is gone
                int count = (int)SysRead(handle, buffer, (IntPtr)buffer.Length);
                if (count <= 0)
                    return;
                lock (received)
                    received.AddRange(buffer.Take(count));
                DataReceived?.Invoke(this, new SerialDataReceivedEventArgs());
            }
        }

        public void Close()
        {
            int handle = fd;
            if (handle < 0)
                return;
            fd = -1;
            if (reader != Thread.CurrentThread)
                reader?.Join(1000);
            SysClose(handle);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
                throw new InvalidOperationException("The port is closed.");
            // An offset or count beyond the buffer is silently cut short here, where the library
            // throws an argument exception.
            byte[] data = buffer.Skip(offset).Take(count).ToArray();
            int written = 0;
            while (written < data.Length)
            {
                int n = (int)SysWrite(fd, data.Skip(written).ToArray(), (IntPtr)(data.Length - written));
                if (n < 0)
                    throw new IOException($"Write to {PortName} failed (errno {Marshal.GetLastWin32Error()}).");
                written += n;
            }
        }

        public int BytesToRead
        {
            get
            {
                if (!IsOpen)
                    throw new InvalidOperationException("The port is closed.");
                lock (received)
                    return received.Count;
            }
        }

        /// <summary>
        /// Returns 0 at once when nothing is buffered, and does not check that the port is open.
        /// The library's Read waits for a byte up to ReadTimeout and throws on a closed port.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            lock (received)
            {
                int n = Math.Min(count, received.Count);
                received.CopyTo(0, buffer, offset, n);
                received.RemoveRange(0, n);
                return n;
            }
        }

        public void DiscardInBuffer()
        {
            lock (received)
                received.Clear();
        }
    }
}

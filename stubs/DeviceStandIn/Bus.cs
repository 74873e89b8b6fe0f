// Device stand-in: plays the grounding-resistance monitors (Modbus RTU) and the 4G data module (text lines) that share
// the program's RS-485 line. It is not the hardware: each device's readings and self-check results, and the module's
// starting settings, come from the command line. The module never connects anywhere; its server is a stored string.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace FENDARIA.DeviceStandIn
{
    /// <summary>One monitor: registers 0x01 to 0x0F as the help window's table lists them.</summary>
    public class StandInDevice
    {
        public readonly ushort[] Registers = new ushort[16];
        public bool Passes51 = true, Passes36 = true;

        public byte Address => (byte)Registers[0x02];

        /// <summary>Reads "addr=1,r=12.34,i=25.3,unit=mA,temp=-2.5,sn=2800.25.42,ralarm=10,ialarm=30,mode=0,liner=5.7,check51=fail".</summary>
        public static StandInDevice Parse(string spec)
        {
            var device = new StandInDevice();
            ushort[] r = device.Registers;
            r[0x03] = 10;
            r[0x04] = 43707;
            r[0x09] = 500;
            r[0x0C] = 250;
            foreach (string pair in spec.Split(','))
            {
                string[] kv = pair.Split('=');
                string value = kv[1];
                switch (kv[0])
                {
                    case "addr": r[0x02] = ushort.Parse(value); break;
                    case "r": r[0x01] = Scaled(value, 100); break;
                    case "ralarm": r[0x03] = ushort.Parse(value); break;
                    case "mode": r[0x05] = ushort.Parse(value); break;
                    case "liner": r[0x06] = Scaled(value, 10); break;
                    case "i": r[0x07] = Scaled(value, 10); break;
                    case "unit": r[0x08] = (ushort)(value == "A" ? 1 : 0); break;
                    case "ialarm": r[0x09] = ushort.Parse(value); break;
                    case "temp":
                        double t = double.Parse(value, CultureInfo.InvariantCulture);
                        r[0x0C] = (ushort)(t < 0 ? 1000 + Math.Round(-t * 10) : Math.Round(t * 10));
                        break;
                    case "sn":
                        ushort[] sn = value.Split('.').Select(ushort.Parse).ToArray();
                        Array.Copy(sn, 0, r, 0x0D, 3);
                        break;
                    case "check51": device.Passes51 = value == "pass"; break;
                    case "check36": device.Passes36 = value == "pass"; break;
                    default: throw new ArgumentException("unknown device setting " + kv[0]);
                }
            }
            return device;
        }

        private static ushort Scaled(string value, int factor)
        {
            return (ushort)Math.Round(double.Parse(value, CultureInfo.InvariantCulture) * factor);
        }
    }

    /// <summary>The 4G module's stored server settings and account.</summary>
    public class Module4G
    {
        public string Server, Port, Interval, User, Password;
        private readonly string startUser, startPassword;

        /// <summary>Reads "server,port,interval,user,password".</summary>
        public Module4G(string spec)
        {
            string[] v = spec.Split(',');
            Server = v[0];
            Port = v[1];
            Interval = v[2];
            User = startUser = v[3];
            Password = startPassword = v[4];
        }

        /// <summary>Answers one command line (without its CR LF), or null for a line it does not know.</summary>
        public string Answer(string line)
        {
            if (line == "get dst=?")
                return $"dst=86-99,{Server},{Port},{Interval}";
            if (line.StartsWith("dst=86-99,"))
            {
                string[] v = line.Split(',');
                if (v.Length != 4)
                    return "ERROR";
                Server = v[1];
                Port = v[2];
                Interval = v[3];
                return "OK dst saved";
            }
            if (line == "get user=")
                return $"\"{User}\",\"{Password}\"";
            if (line.StartsWith("User/Pwd:"))
            {
                // User/Pwd:"<user>","Pwd":"<password>"
                string[] v = line.Split('"');
                if (v.Length != 7)
                    return "ERROR";
                User = v[1];
                Password = v[5];
                return "OK account saved";
            }
            if (line == "reset mqtt")
            {
                User = startUser;
                Password = startPassword;
                return "OK account reset";
            }
            return null;
        }
    }

    /// <summary>The line: splits what arrives into Modbus requests and text lines and answers each.</summary>
    public class Bus
    {
        public readonly List<StandInDevice> Devices = new List<StandInDevice>();
        public Module4G Module;
        private readonly List<byte> pending = new List<byte>();
        private SerialPort port;

        /// <summary>Arguments: [--4g=server,port,interval,user,password] device...</summary>
        public static Bus Parse(IEnumerable<string> args)
        {
            var bus = new Bus();
            foreach (string arg in args)
            {
                if (arg.StartsWith("--4g="))
                    bus.Module = new Module4G(arg.Substring(5));
                else
                    bus.Devices.Add(StandInDevice.Parse(arg));
            }
            return bus;
        }

        public void Open(string path)
        {
            port = new SerialPort { PortName = path };
            port.DataReceived += (s, e) =>
            {
                var chunk = new byte[port.BytesToRead];
                port.Read(chunk, 0, chunk.Length);
                foreach (byte[] reply in Receive(chunk))
                {
                    // As on the 9600-baud line: ten bits a byte, after a few milliseconds' turnaround.
                    Thread.Sleep(5 + reply.Length * 10 * 1000 / 9600);
                    port.Write(reply, 0, reply.Length);
                }
            };
            port.Open();
        }

        public void Close() => port?.Close();

        /// <summary>Takes one chunk from the line and returns the replies it completes.</summary>
        public List<byte[]> Receive(byte[] chunk)
        {
            var replies = new List<byte[]>();
            lock (pending)
            {
                pending.AddRange(chunk);
                while (pending.Count > 0)
                {
                    if (pending.Count >= 8 && IsRequest(pending.Take(8).ToArray()))
                    {
                        byte[] reply = Answer(pending.Take(8).ToArray());
                        pending.RemoveRange(0, 8);
                        if (reply != null)
                            replies.Add(reply);
                        continue;
                    }
                    int end = pending.IndexOf((byte)'\n');
                    bool looksModbus = pending.Count > 1 && (pending[1] == 0x03 || pending[1] == 0x06);
                    if (end >= 0 && !looksModbus)
                    {
                        string line = Encoding.UTF8.GetString(pending.Take(end + 1).ToArray()).TrimEnd('\r', '\n');
                        pending.RemoveRange(0, end + 1);
                        string answer = Module?.Answer(line);
                        if (answer != null)
                            replies.Add(Encoding.UTF8.GetBytes(answer + "\r\n"));
                        continue;
                    }
                    if (pending.Count >= 8)
                    {
                        pending.RemoveAt(0);  // noise: look for the next frame
                        continue;
                    }
                    break;
                }
            }
            return replies;
        }

        private static bool IsRequest(byte[] frame)
        {
            if (frame[1] != 0x03 && frame[1] != 0x06)
                return false;
            byte[] check = CRC16.AddCRC((byte[])frame.Clone());
            return check[6] == frame[6] && check[7] == frame[7];
        }

        /// <summary>A read or write reply, or null where no device at that address answers.</summary>
        private byte[] Answer(byte[] request)
        {
            StandInDevice device = Devices.FirstOrDefault(d => d.Address == request[0]);
            if (device == null)
                return null;
            int register = request[2] << 8 | request[3];
            int value = request[4] << 8 | request[5];
            if (request[1] == 0x03)
            {
                if (register < 0x01 || value < 1 || register + value - 1 > 0x0F)
                    return null;
                var reply = new byte[3 + value * 2 + 2];
                reply[0] = request[0];
                reply[1] = 0x03;
                reply[2] = (byte)(value * 2);
                for (int i = 0; i < value; i++)
                {
                    reply[3 + i * 2] = (byte)(device.Registers[register + i] >> 8);
                    reply[4 + i * 2] = (byte)device.Registers[register + i];
                }
                return CRC16.AddCRC(reply);
            }
            switch (register)
            {
                case 0x0A:
                case 0x0B:
                    bool passes = register == 0x0A ? device.Passes51 : device.Passes36;
                    device.Registers[register] = (ushort)(value == 1 && passes ? 1 : 0);
                    break;
                case 0x02:
                case 0x03:
                case 0x05:
                case 0x06:
                case 0x09:
                    device.Registers[register] = (ushort)value;
                    break;
                default:
                    return null;
            }
            return (byte[])request.Clone();  // the echo leaves from the old address, even after 0x02 changed it
        }
    }
}

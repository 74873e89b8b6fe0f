using System;
using System.Collections.Generic;

namespace FENDARIA
{
    public class Device
    {
        public byte Address { get; set; }
        public bool isTimeOut { get; set; }
        public List<DeviceCommand> Commands { get; set; } = new List<DeviceCommand>();

        public Device(byte address)
        {
            Address = address;
            // Every new device starts with exactly one command, function code 0x01 with a 2000 ms
            // timeout. The list comes from the field initializer, which runs before this body, so
            // AddRange never sees null.
            Commands.AddRange(new[]
            {
                new DeviceCommand("一次性读完", 0x01, 2000),
            });
        }
    }

    public class DeviceCommand
    {
        public string Name { get; set; }
        public byte FunctionCode { get; set; }
        public int TimeoutMs { get; set; } = 2000;
        public object LastValue { get; set; }
        public DateTime? LastTime { get; set; }

        public DeviceCommand(string name, byte funcCode, int timeout = 2000)
        {
            Name = name;
            FunctionCode = funcCode;
            TimeoutMs = timeout;
        }
    }

    public class DeviceHistoryRecord
    {
        public DateTime Timestamp { get; set; }
        public int Address { get; set; }
        public double RValue { get; set; }
        public double IValue { get; set; }
        public int Unit { get; set; }

        public override string ToString()
        {
            return $"DeviceHistoryRecord(" +
                   $"Timestamp={Timestamp}, " +
                   $"Address={Address}," +
                   $"RValue={RValue}, " +
                   $"IValue={IValue}, " +
                   $"Unit={Unit}" +
                   $")";
        }

    }
}

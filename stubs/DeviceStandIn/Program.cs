// Device stand-in program: answers on one end of a pseudo-terminal pair as the devices and the 4G module (see Bus.cs).
using System;
using System.Linq;
using System.Threading;

namespace FENDARIA.DeviceStandIn
{
    internal static class Program
    {
        /// <summary>DeviceStandIn PATH [--4g=server,port,interval,user,password] DEVICE...</summary>
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: DeviceStandIn PATH [--4g=server,port,interval,user,password] addr=1,r=12.34,i=25.3,unit=mA ...");
                return 2;
            }
            Bus bus = Bus.Parse(args.Skip(1));
            bus.Open(args[0]);
            Console.WriteLine($"device stand-in on {args[0]}: addresses {string.Join(", ", bus.Devices.Select(d => d.Address))}");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}

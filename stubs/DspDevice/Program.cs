// Stand-in for a networked DSP device; not a real device.
using System;
using System.Net;
using System.Threading;
using cOpen.Protocol;

namespace DspDevice
{
    public static class Program
    {
        /// <summary>
        /// DspDevice PORT [ADDRESS] [CPUID] [NAME] [TYPE]: serves one stand-in device on ADDRESS:PORT
        /// (UDP; default 127.0.0.1, cpuid 1, name "DSP-StandIn", type pro_uma64d, an
        /// Enum_ProductType name) until Ctrl+C.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: DspDevice PORT [ADDRESS] [CPUID] [NAME] [TYPE]");
                return 2;
            }
            IPAddress address = args.Length > 1 ? IPAddress.Parse(args[1]) : IPAddress.Loopback;
            int cpuid = args.Length > 2 ? int.Parse(args[2]) : 1;
            string name = args.Length > 3 ? args[3] : "DSP-StandIn";

            using (var device = new DspStandIn(address, port, cpuid, name))
            using (var done = new ManualResetEventSlim())
            {
                if (args.Length > 4)
                {
                    device.DeviceType = Enum.Parse<Enum_ProductType>(args[4]);
                }
                device.Start();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
                Console.WriteLine("DSP stand-in '" + name + "' (" + (Enum_ProductType)device.Info.device_type + ", cpuid " + cpuid + ") on udp " + address + ":" + device.Port + "; Ctrl+C stops it.");
                done.Wait();
            }
            return 0;
        }
    }
}

// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Threading;

namespace OnvifDevice
{
    public static class Program
    {
        /// <summary>
        /// OnvifDevice PORT [USER PASSWORD]: serves until the process is stopped (Ctrl+C).
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: OnvifDevice PORT [USER PASSWORD]");
                return 2;
            }
            using StandInDevice device = args.Length >= 3 ? new StandInDevice(args[1], args[2]) : new StandInDevice();
            device.Start(port);
            Console.WriteLine("Stand-in ONVIF device at " + device.DeviceServiceUri + " (Ctrl+C stops it)");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}

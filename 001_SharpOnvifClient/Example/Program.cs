/*
 * Command-line example that connects to one device using the URI, user and password given as
 * arguments. It prints the device information, the hostname and each advertised service. The exit
 * code gives the outcome: 0 after printing, 1 when the device answers with a fault, and 2 when
 * fewer than three arguments are given.
 */
using System;
using System.Threading.Tasks;
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon;

namespace Example
{
    /// <summary>
    /// Prints a device's information, hostname and services:
    /// Example http://HOST:PORT/onvif/device_service USER PASSWORD
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            // Arguments after the third are ignored.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example DEVICE_SERVICE_URI USER PASSWORD");
                return 2;
            }
            try
            {
                // Only OnvifFaultException becomes exit code 1; any other exception from the
                // client propagates out of Main.
                return await PrintAsync(new DeviceClient(args[0], args[1], args[2]));
            }
            catch (OnvifFaultException fault)
            {
                Console.Error.WriteLine($"Fault:    {fault.Code} / {fault.Subcode}: {fault.Reason}");
                return 1;
            }
        }

        private static async Task<int> PrintAsync(DeviceClient device)
        {

            GetDeviceInformationResponse info = await device.GetDeviceInformationAsync(new GetDeviceInformationRequest());
            Console.WriteLine($"Device:   {info.Manufacturer} {info.Model}, firmware {info.FirmwareVersion}, serial {info.SerialNumber}");

            GetHostnameResponse hostname = await device.GetHostnameAsync(new GetHostnameRequest());
            Console.WriteLine($"Hostname: {hostname.HostnameInformation?.Name}");

            GetServicesResponse services = await device.GetServicesAsync(false);
            // A response whose Service array is null prints no service lines instead of throwing.
            foreach (Service service in services.Service ?? Array.Empty<Service>())
            {
                // A service without Version prints as "(version .)" because both null-conditional
                // parts become empty.
                Console.WriteLine($"Service:  {service.Namespace} at {service.XAddr} (version {service.Version?.Major}.{service.Version?.Minor})");
            }
            return 0;
        }
    }
}

using System;
using OnvifDevice;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// One stand-in device on a free loopback port for a test class.
    /// </summary>
    public sealed class DeviceFixture : IDisposable
    {
        public const string User = "admin";
        public const string Password = "secret";

        public DeviceFixture()
        {
            Device = new StandInDevice(User, Password);
            Device.Start(StandInDevice.FreePort());
        }

        public StandInDevice Device { get; }

        public void Dispose() => Device.Dispose();
    }
}

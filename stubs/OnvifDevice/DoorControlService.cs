// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The door control service: doors, each in a door mode that the door commands change. A door
    /// locked down or locked open ignores the other commands until its release, which brings back
    /// the mode it had before.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tdc = "http://www.onvif.org/ver10/doorcontrol/wsdl";

        private readonly EntityStore doors = new EntityStore(Tdc, "Door", () => new XElement(Tdc + "DoorMode", "Locked"),
            "Name", "Description", "Capabilities");

        private readonly Dictionary<string, string> modeBeforeOverride = new Dictionary<string, string>();

        private void AddDoorControlService()
        {
            var operations = new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetDoorState"] = request =>
                {
                    string mode = doors.Find(request.Element(Tdc + "Token")?.Value).State.Value;
                    // This stub's door state has only two fields, both taken from the stored mode:
                    // LockPhysicalState reads Unlocked for the Unlocked, Accessed and LockedOpen
                    // modes and Locked for every other mode, plus DoorMode. An ONVIF DoorState can
                    // also carry the door's physical state, double lock state, alarm, tamper and
                    // fault.
                    return new XElement(Tdc + "GetDoorStateResponse", new XElement(Tdc + "DoorState",
                        new XElement(Tdc + "LockPhysicalState", mode is "Unlocked" or "Accessed" or "LockedOpen" ? "Unlocked" : "Locked"),
                        new XElement(Tdc + "DoorMode", mode)));
                },
                ["AccessDoor"] = request => SetDoorMode(request, "Accessed"),
                ["LockDoor"] = request => SetDoorMode(request, "Locked"),
                ["UnlockDoor"] = request => SetDoorMode(request, "Unlocked"),
                ["BlockDoor"] = request => SetDoorMode(request, "Blocked"),
                ["DoubleLockDoor"] = request => SetDoorMode(request, "DoubleLocked"),
                ["LockDownDoor"] = request => SetDoorMode(request, "LockedDown"),
                ["LockOpenDoor"] = request => SetDoorMode(request, "LockedOpen"),
                ["LockDownReleaseDoor"] = request => ReleaseDoor(request, "LockedDown"),
                ["LockOpenReleaseDoor"] = request => ReleaseDoor(request, "LockedOpen"),
                ["GetServiceCapabilities"] = _ => new XElement(Tdc + "GetServiceCapabilitiesResponse", new XElement(Tdc + "Capabilities",
                    new XAttribute("MaxLimit", MaxLimit), new XAttribute("MaxDoors", MaxItems),
                    new XAttribute("ClientSuppliedTokenSupported", true), new XAttribute("DoorManagementSupported", true))),
            };
            AddEntityOperations(operations, doors);
            AddService("doorcontrol_service", Tdc, operations);
        }

        private XElement SetDoorMode(XElement request, string mode)
        {
            string token = request.Element(Tdc + "Token")?.Value;
            XElement doorMode = doors.Find(token).State;
            bool overridden = doorMode.Value is "LockedDown" or "LockedOpen";
            if (mode is "LockedDown" or "LockedOpen")
            {
                if (!overridden)
                {
                    modeBeforeOverride[token] = doorMode.Value;
                }
                doorMode.Value = mode;
            }
            else if (!overridden)
            {
                doorMode.Value = mode;
            }
            return new XElement(Tdc + (request.Name.LocalName + "Response"));
        }

        private XElement ReleaseDoor(XElement request, string mode)
        {
            string token = request.Element(Tdc + "Token")?.Value;
            XElement doorMode = doors.Find(token).State;
            if (doorMode.Value == mode && modeBeforeOverride.Remove(token, out string before))
            {
                doorMode.Value = before;
            }
            return new XElement(Tdc + (request.Name.LocalName + "Response"));
        }
    }
}

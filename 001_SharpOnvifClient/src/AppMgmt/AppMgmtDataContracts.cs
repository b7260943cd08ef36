/*
 * Declares the XML request and response contracts for the ONVIF application management service,
 * and each one writes and reads its own child elements. On write, WriteXmlContent emits the fields
 * as unqualified elements in their declared Order. On read, the base class is expected to call
 * ReadXmlElement once per child element. That method returns true when it has consumed the
 * element. Repeated elements are gathered with reader.Append while reading and passed to
 * reader.Trim in EndXmlRead once reading ends. Every contract derives from XmlContract, and the
 * internal factory at the end resolves types through the shared ONVIF factory.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AppMgmt
{
    /// <summary>
    /// Has no fields: the request is just the root element named in XmlRoot, in the appmgmt
    /// namespace. GetInstalledApps, GetServiceCapabilities and the two empty responses work the
    /// same way.
    /// </summary>
    [XmlRoot("GetDeviceId", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class GetDeviceIdRequest : XmlContract
    {
    }

    [XmlRoot("GetDeviceIdResponse", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class GetDeviceIdResponse : XmlContract
    {
        private string deviceIdField;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string DeviceId
        {
            get { return deviceIdField; }
            set { deviceIdField = value; }
        }

        public GetDeviceIdResponse()
        {
        }

        public GetDeviceIdResponse(string deviceId)
        {
            deviceIdField = deviceId;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The null namespace argument makes DeviceId unqualified, which matches the Form
            // setting on the property.
            writer.WriteElementString(null, "DeviceId", deviceIdField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matches on the local name only, so a DeviceId element in any namespace is read. Any
            // other child returns false, which means this class did not consume it.
            if (reader.LocalName == "DeviceId")
            {
                deviceIdField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }

    [XmlRoot("GetInstalledApps", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class GetInstalledAppsRequest : XmlContract
    {
    }

    [XmlRoot("GetInstalledAppsResponse", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class GetInstalledAppsResponse : XmlContract
    {
        private GetInstalledAppsResponseApp[] appField;

        [XmlElement("App", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public GetInstalledAppsResponseApp[] App
        {
            get { return appField; }
            set { appField = value; }
        }

        public GetInstalledAppsResponse()
        {
        }

        public GetInstalledAppsResponse(GetInstalledAppsResponseApp[] app)
        {
            appField = app;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no App elements at all, and so does an empty one. On the wire
            // the two cases look the same, and both read back as a response with no App children.
            if (appField != null)
            {
                var elemName = "App";
                foreach (var appFieldElement in appField)
                {
                    // Each entry is written as its own App element. The last two arguments are
                    // null here, whereas the Capabilities response passes a namespace and type
                    // name in the same places.
                    writer.WriteElement(null, elemName, appFieldElement, null, null);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "App")
            {
                // Each App child is parsed into a new GetInstalledAppsResponseApp and appended.
                // Repeated App elements therefore build up in document order rather than replacing
                // one another.
                reader.Append(ref appField, reader.ReadElementObject(() => new GetInstalledAppsResponseApp()));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs after every child has been read, so Trim sees the array that all the Append calls
        /// built for this response.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref appField);
        }
    }

    /// <summary>
    /// Describes one installed app. It keeps unknown child elements and attributes in Any and
    /// AnyAttr, so extensions the device sends are retained instead of being dropped.
    /// </summary>
    public class GetInstalledAppsResponseApp : XmlContract
    {
        private string nameField;

        private string appIDField;

        private XmlElement[] anyField;

        private XmlAttribute[] anyAttrField;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string Name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public string AppID
        {
            get { return appIDField; }
            set { appIDField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return anyField; }
            set { anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return anyAttrField; }
            set { anyAttrField = value; }
        }

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Writes Name, AppID and then the extension elements, which is the order set by Order
            // values 0, 1 and 2.
            writer.WriteElementString(null, "Name", nameField);
            writer.WriteElementString(null, "AppID", appIDField);
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute, whatever its name or namespace, is appended to AnyAttr. The method
            // always returns true, so no attribute goes unclaimed.
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Name":
                    nameField = reader.ReadElementText();
                    return true;
                case "AppID":
                    appIDField = reader.ReadElementText();
                    return true;
                // Any element other than Name or AppID is stored in Any, and this branch also
                // returns true. So the method never reports an element as unrecognized. An element
                // that is not Name or AppID but has one of those local names in another namespace
                // is still read into the named field.
                default:
                    reader.Append(ref anyField, reader.ReadAnyElement());
                    return true;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both extension arrays are passed to Trim after reading, matching the Append calls in
            // the two read methods.
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }

    [XmlRoot("GetServiceCapabilities", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class GetServiceCapabilitiesRequest : XmlContract
    {
    }

    [XmlRoot("GetServiceCapabilitiesResponse", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class GetServiceCapabilitiesResponse : XmlContract
    {
        private Capabilities capabilitiesField;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public Capabilities Capabilities
        {
            get { return capabilitiesField; }
            set { capabilitiesField = value; }
        }

        public GetServiceCapabilitiesResponse()
        {
        }

        public GetServiceCapabilitiesResponse(Capabilities capabilities)
        {
            capabilitiesField = capabilities;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Passes the appmgmt namespace and the type name Capabilities in the last two
            // arguments, where the App loop passes null.
            writer.WriteElement(null, "Capabilities", capabilitiesField, "http://www.onvif.org/ver10/appmgmt/wsdl", "Capabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Capabilities")
            {
                // A repeated Capabilities element replaces the earlier one, since this field is a
                // single value and not an appended array.
                capabilitiesField = reader.ReadElementObject(() => new Capabilities());
                return true;
            }
            return false;
        }
    }

    [XmlRoot("InstallLicense", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class InstallLicenseRequest : XmlContract
    {
        private string appIDField;

        private string licenseField;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string AppID
        {
            get { return appIDField; }
            set { appIDField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public string License
        {
            get { return licenseField; }
            set { licenseField = value; }
        }

        public InstallLicenseRequest()
        {
        }

        public InstallLicenseRequest(string appID, string license)
        {
            appIDField = appID;
            licenseField = license;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(null, "AppID", appIDField);
            writer.WriteElementString(null, "License", licenseField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A repeated AppID or License element overwrites the earlier value, so the last one
            // read wins.
            switch (reader.LocalName)
            {
                case "AppID":
                    appIDField = reader.ReadElementText();
                    return true;
                case "License":
                    licenseField = reader.ReadElementText();
                    return true;
                // Any child other than AppID or License is left unconsumed by this class.
                default:
                    return false;
            }
        }
    }

    [XmlRoot("InstallLicenseResponse", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class InstallLicenseResponse : XmlContract
    {
    }

    [XmlRoot("Uninstall", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class UninstallRequest : XmlContract
    {
        private string appIDField;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string AppID
        {
            get { return appIDField; }
            set { appIDField = value; }
        }

        public UninstallRequest()
        {
        }

        public UninstallRequest(string appID)
        {
            appIDField = appID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(null, "AppID", appIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only AppID is recognized here, and it overwrites any value set through the
            // constructor.
            if (reader.LocalName == "AppID")
            {
                appIDField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }

    [XmlRoot("UninstallResponse", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class UninstallResponse : XmlContract
    {
    }

    /// <summary>
    /// Exposes Create inside this namespace so code here can call XmlTypeFactory.Create
    /// unqualified. All resolution is handed to the shared SharpOnvifCommon.Onvif factory, so no
    /// type mapping specific to appmgmt is added.
    /// </summary>
    internal static class XmlTypeFactory
    {
        public static XmlContract Create(string ns, string name)
        {
            return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
        }
    }
}

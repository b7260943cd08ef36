/*
 * Carries the ONVIF SetUser call. The request holds an array of User objects, written as repeated
 * User elements and rebuilt on read by appending one object per element. The response is empty.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

#pragma warning disable CS1591

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetUser", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetUserRequest : XmlContract
    {
        private User[] userField;

        [XmlElementAttribute("User", Order = 0)]
        public User[] User
        {
            get
            {
                return userField;
            }
            set
            {
                userField = value;
            }
        }

        public SetUserRequest()
        {
        }

        /// <summary>
        /// Stores the caller's array itself, not a copy.
        /// </summary>
        public SetUserRequest(User[] user)
        {
            userField = user;
        }

        /// <summary>
        /// A null array writes nothing. Each entry becomes a User element in the device namespace,
        /// with the schema-namespace type name User, so two users give two sibling elements.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (userField != null)
            {
                foreach (var item in userField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "User", item, "http://www.onvif.org/ver10/schema", "User");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "User" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
            {
                reader.Append(ref userField, reader.ReadElementObject(() => new User()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs after every child has been read, on the array grown by Append.
            reader.Trim(ref userField);
        }
    }

    [XmlRootAttribute("SetUserResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetUserResponse : XmlContract
    {
        public SetUserResponse()
        {
        }
    }
}

/*
 * Carries the ONVIF SetSystemFactoryDefault call. The request holds one FactoryDefaultType value,
 * written as a single FactoryDefault element and read back from it, and the response is empty.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

#pragma warning disable CS1591

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetSystemFactoryDefault", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetSystemFactoryDefaultRequest : XmlContract
    {
        /// <summary>
        /// Being an enum, this always has a value, so an element is written even if the property
        /// was never set; its default is used then.
        /// </summary>
        private FactoryDefaultType factoryDefaultField;

        [XmlElementAttribute(Order = 0)]
        public FactoryDefaultType FactoryDefault
        {
            get
            {
                return factoryDefaultField;
            }
            set
            {
                factoryDefaultField = value;
            }
        }

        public SetSystemFactoryDefaultRequest()
        {
        }

        public SetSystemFactoryDefaultRequest(FactoryDefaultType factoryDefault)
        {
            factoryDefaultField = factoryDefault;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // EnumXml.ToXml turns the enum into element text, and EnumXml.ParseFactoryDefaultType
            // in ReadXmlElement does the reverse.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "FactoryDefault", EnumXml.ToXml(factoryDefaultField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only FactoryDefault in the device namespace is taken; any other element returns
            // false and is not stored.
            if (reader.LocalName == "FactoryDefault" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
            {
                factoryDefaultField = EnumXml.ParseFactoryDefaultType(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }

    [XmlRootAttribute("SetSystemFactoryDefaultResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetSystemFactoryDefaultResponse : XmlContract
    {
        public SetSystemFactoryDefaultResponse()
        {
        }
    }
}

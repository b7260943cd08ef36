/*
 * Carries extension content for focus options: a list of AF mode strings in one AFModes element,
 * plus any other child elements kept as raw XML. An AFModes element in the ONVIF schema namespace
 * is split into strings with reader.SplitList. Every other child is appended to anyField, which
 * EndXmlRead passes to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FocusOptions20Extension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FocusOptions20Extension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FocusOptions20Extension : XmlContract
    {
        private string[] aFModesField;
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public string[] AFModes
        {
            get { return this.aFModesField; }
            set { this.aFModesField = value; }
        }

        protected override string XmlTypeName => "FocusOptions20Extension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Captured elements are written before AFModes. After a round trip, AFModes therefore
            // follows them even if it came first in the input.
            writer.WriteAny(this.anyField);
            // The whole array is joined into the text of a single AFModes element through
            // writer.JoinList.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AFModes", writer.JoinList(this.aFModesField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AFModes":
                    // An AFModes element in another namespace breaks out of the switch and is kept
                    // in anyField instead.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.aFModesField = reader.SplitList(reader.ReadElementText());
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            // Always returns true, so this type takes every child element.
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}

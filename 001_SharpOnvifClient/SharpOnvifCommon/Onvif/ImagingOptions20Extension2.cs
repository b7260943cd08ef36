/*
 * Maps the ONVIF ImagingOptions20Extension2 schema type, which holds IR cut filter auto-adjustment
 * options and a nested Extension that continues the chain with ImagingOptions20Extension3. It
 * keeps no wildcard array. ReadXmlElement claims only its two named children in the ONVIF schema
 * namespace and reports anything else back as unhandled.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImagingOptions20Extension2 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImagingOptions20Extension2", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImagingOptions20Extension2 : XmlContract
    {
        private IrCutFilterAutoAdjustmentOptions irCutFilterAutoAdjustmentField;
        private ImagingOptions20Extension3 extensionField;

        [XmlElement(Order = 0)]
        public IrCutFilterAutoAdjustmentOptions IrCutFilterAutoAdjustment
        {
            get { return this.irCutFilterAutoAdjustmentField; }
            set { this.irCutFilterAutoAdjustmentField = value; }
        }

        [XmlElement(Order = 1)]
        public ImagingOptions20Extension3 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "ImagingOptions20Extension2";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written in Order 0 then Order 1; each field is passed as it is, so what a null
            // reference produces is left to WriteElement.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "IrCutFilterAutoAdjustment", this.irCutFilterAutoAdjustmentField, "http://www.onvif.org/ver10/schema", "IrCutFilterAutoAdjustmentOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ImagingOptions20Extension3");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "IrCutFilterAutoAdjustment":
                    // A matching local name in a different namespace breaks to the final return
                    // false rather than being read into the field.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated element replaces the earlier object, so only the last one read is
                    // kept.
                    this.irCutFilterAutoAdjustmentField = reader.ReadElementObject(() => new IrCutFilterAutoAdjustmentOptions());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ImagingOptions20Extension3());
                    return true;
            }
            // False reports the element as not consumed; what happens to it afterwards is up to
            // the caller.
            return false;
        }
    }
}

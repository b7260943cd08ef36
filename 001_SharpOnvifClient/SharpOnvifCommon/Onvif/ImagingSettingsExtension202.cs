/*
 * Maps the ONVIF ImagingSettingsExtension202 element: a repeatable list of
 * IrCutFilterAutoAdjustment entries followed by an optional ImagingSettingsExtension203 child.
 * Each matching IrCutFilterAutoAdjustment element read is appended to the array, and EndXmlRead
 * trims it after the last one. Unlike its parent type, it has no wildcard, so children with other
 * names or namespaces are not taken.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImagingSettingsExtension202 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImagingSettingsExtension202", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImagingSettingsExtension202 : XmlContract
    {
        private IrCutFilterAutoAdjustment[] irCutFilterAutoAdjustmentField;
        private ImagingSettingsExtension203 extensionField;

        [XmlElement("IrCutFilterAutoAdjustment", Order = 0)]
        public IrCutFilterAutoAdjustment[] IrCutFilterAutoAdjustment
        {
            get { return this.irCutFilterAutoAdjustmentField; }
            set { this.irCutFilterAutoAdjustmentField = value; }
        }

        [XmlElement(Order = 1)]
        public ImagingSettingsExtension203 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "ImagingSettingsExtension202";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no IrCutFilterAutoAdjustment elements. Otherwise one element is
            // written per entry in array order, so three entries produce three sibling elements.
            if (this.irCutFilterAutoAdjustmentField != null)
            {
                foreach (IrCutFilterAutoAdjustment item in this.irCutFilterAutoAdjustmentField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "IrCutFilterAutoAdjustment", item, "http://www.onvif.org/ver10/schema", "IrCutFilterAutoAdjustment");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ImagingSettingsExtension203");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "IrCutFilterAutoAdjustment":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The array is passed by ref so Append can replace it with one that holds the
                    // new entry. Repeated elements accumulate in document order.
                    reader.Append(ref this.irCutFilterAutoAdjustmentField, reader.ReadElementObject(() => new IrCutFilterAutoAdjustment()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ImagingSettingsExtension203());
                    return true;
            }
            // Unknown names and namespace mismatches both end here, reporting the element as not
            // consumed.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim must follow the last Append, so it runs in EndXmlRead rather than once per
            // element.
            reader.Trim(ref this.irCutFilterAutoAdjustmentField);
        }
    }
}

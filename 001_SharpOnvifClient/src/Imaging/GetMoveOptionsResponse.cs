/*
 * Carries the reply to GetMoveOptions, wrapping one MoveOptions20 object under a MoveOptions
 * element. Writing passes the element together with its ver10 schema type name. Reading asks
 * ReadElementObject to fill a newly built MoveOptions20.
 */
namespace SharpOnvifClient.Imaging
{
    [global::System.Xml.Serialization.XmlRootAttribute("GetMoveOptionsResponse", Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetMoveOptionsResponse : global::SharpOnvifCommon.Xml.XmlContract
    {
        private SharpOnvifCommon.Onvif.MoveOptions20 moveOptionsField;
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharpOnvifCommon.Onvif.MoveOptions20 MoveOptions {
            get {
                return this.moveOptionsField;
            }
            set {
                this.moveOptionsField = value;
            }
        }

        public GetMoveOptionsResponse()
        {
        }

        public GetMoveOptionsResponse(SharpOnvifCommon.Onvif.MoveOptions20 moveOptions)
        {
            this.moveOptionsField = moveOptions;
        }

        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The element namespace is the imaging wsdl one and the type namespace is ver10
            // schema, matching the pattern used for ImagingSettings20.
            writer.WriteElement("http://www.onvif.org/ver20/imaging/wsdl", "MoveOptions", this.MoveOptions, "http://www.onvif.org/ver10/schema", "MoveOptions20");
        }

        protected override bool ReadXmlElement(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MoveOptions" when reader.NamespaceUri == "http://www.onvif.org/ver20/imaging/wsdl":
                    // Only this one child is recognised; for any other child the method returns
                    // false, and MoveOptions keeps its prior value, which is null on a fresh
                    // object.
                    this.MoveOptions = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.MoveOptions20());
                    return true;
                default:
                    return false;
            }
        }
    }
}

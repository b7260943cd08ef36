/*
 * Maps an array of OnvifScope objects to repeated <Scopes> children of <GetScopesResponse>.
 * Writing emits one element per array entry, in index order. Reading parses each matching child
 * into a new OnvifScope and hands it, with the array by reference, to reader.Append, and
 * EndXmlRead then passes the same array to reader.Trim. The array field is the only state these
 * three steps share.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetScopesResponse&gt;.</summary>
    [XmlRoot("GetScopesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetScopesResponse : XmlContract
    {
        private OnvifScope[] scopesField;

        /// <summary>Provides element access to &lt;Scopes&gt;.</summary>
        [XmlElement("Scopes", Order = 0)]
        public OnvifScope[] Scopes
        {
            get
            {
                return scopesField;
            }
            set
            {
                scopesField = value;
            }
        }

        /// <summary>Initializes a new instance of GetScopesResponse.</summary>
        public GetScopesResponse()
        {
        }

        /// <summary>Initializes a new instance of GetScopesResponse with specified property values.</summary>
        public GetScopesResponse(OnvifScope[] scopes)
        {
            scopesField = scopes;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no Scopes elements, and neither does an empty one, so the output
            // does not tell them apart.
            if (scopesField != null)
            {
                for (int i = 0; i < scopesField.Length; i++)
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Scopes", scopesField[i], "http://www.onvif.org/ver10/schema", "Scope");
            }
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "Scopes") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // Passing the field by ref lets Append assign a different array to the field
                // instead of working on a local copy.
                reader.Append(ref scopesField, reader.ReadElementObject(() => new OnvifScope()));
                return true;
            }

            return false;
        }

        /// <inheritdoc/>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref scopesField);
        }
    }
}

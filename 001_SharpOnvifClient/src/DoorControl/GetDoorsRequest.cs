/*
 * Builds and parses the GetDoors request, which is a list of door reference tokens, each sent as
 * its own repeated Token element in the doorcontrol namespace.
 */
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>Represents the request for the GetDoors method.</summary>
    [System.Xml.Serialization.XmlRoot("GetDoors", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class GetDoorsRequest : XmlContract
    {
        /// <summary>
        /// Stays null until a token is set or a Token element is read.
        /// </summary>
        private string[] tokenField;

        /// <summary>Gets or sets the reference tokens.</summary>
        [System.Xml.Serialization.XmlElement("Token", Order = 0)]
        public string[] Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorsRequest"/> class.</summary>
        public GetDoorsRequest()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorsRequest"/> class.</summary>
        /// <param name="token">The reference tokens.</param>
        public GetDoorsRequest(string[] token)
        {
            this.tokenField = token;
        }

        #region XmlContract members

        /// <inheritdoc />
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // A null array writes no Token elements, and an empty array writes none either.
            if (this.tokenField != null)
            {
                for (int i = 0; (i < this.tokenField.Length); i++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Token", this.tokenField[i]);
                }
            }
        }

        /// <inheritdoc />
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "Token") && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))
            {
                // Each Token element appends one string, so three Token elements give a three-item
                // array.
                reader.Append(ref this.tokenField, reader.ReadElementText());
                return true;
            }
            // Other elements are not claimed here, because unlike DoorState this class has no Any
            // catch-all.
            return false;
        }

        /// <inheritdoc />
        protected override void EndXmlRead(IXmlReader reader)
        {
            // Passes the array built by Append to the reader's Trim, by ref so it may be replaced.
            reader.Trim(ref this.tokenField);
        }

        #endregion
    }
}

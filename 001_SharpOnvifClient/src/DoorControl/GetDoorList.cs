using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>Represents the request for the GetDoorList method.</summary>
    [System.Xml.Serialization.XmlRoot("GetDoorList", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class GetDoorListRequest : XmlContract
    {
        /// <summary>
        /// Limit is sent only when LimitSpecified is true; setting Limit alone through the property
        /// does not send it.
        /// </summary>
        private int limitField;
        private bool limitFieldSpecified;
        private string startReferenceField;

        /// <summary>Gets or sets the maximum number of entries to return.</summary>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public int Limit
        {
            get
            {
                return this.limitField;
            }
            set
            {
                this.limitField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LimitSpecified
        {
            get
            {
                return this.limitFieldSpecified;
            }
            set
            {
                this.limitFieldSpecified = value;
            }
        }

        /// <summary>Gets or sets the reference that designates where to start.</summary>
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string StartReference
        {
            get
            {
                return this.startReferenceField;
            }
            set
            {
                this.startReferenceField = value;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorListRequest"/> class.</summary>
        public GetDoorListRequest()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorListRequest"/> class.</summary>
        /// <param name="limit">The maximum number of entries.</param>
        /// <param name="startReference">The reference that designates where to start.</param>
        public GetDoorListRequest(int limit, string startReference)
        {
            // This constructor always marks Limit as specified, so the limit passed in, even 0, is
            // sent.
            this.limitField = limit;
            this.limitFieldSpecified = true;
            this.startReferenceField = startReference;
        }

        #region XmlContract members

        /// <inheritdoc />
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Limit is optional and written before StartReference, which is always written.
            if (this.limitFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Limit", writer.ToXml(this.limitField));
            }
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "StartReference", this.startReferenceField);
        }

        /// <inheritdoc />
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Limit" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    // Reading Limit sets the flag, so a request that is read and written again
                    // keeps its Limit element.
                    this.limitField = reader.ToInt32(reader.ReadElementText());
                    this.limitFieldSpecified = true;
                    return true;
                case "StartReference" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    this.startReferenceField = reader.ReadElementText();
                    return true;
            }
            return false;
        }

        #endregion
    }

    /// <summary>Represents the response for the GetDoorList method.</summary>
    [System.Xml.Serialization.XmlRoot("GetDoorListResponse", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class GetDoorListResponse : XmlContract
    {
        /// <summary>
        /// NextStartReference is fed into StartReference on the next GetDoorList call to get the
        /// following page.
        /// </summary>
        private string nextStartReferenceField;
        private Door[] doorField;

        /// <summary>Gets or sets the reference that designates where to continue. If not present, there are no further doors to fetch.</summary>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string NextStartReference
        {
            get
            {
                return this.nextStartReferenceField;
            }
            set
            {
                this.nextStartReferenceField = value;
            }
        }

        /// <summary>Gets or sets the door list.</summary>
        [System.Xml.Serialization.XmlElement("Door", Order = 1)]
        public Door[] Door
        {
            get
            {
                return this.doorField;
            }
            set
            {
                this.doorField = value;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorListResponse"/> class.</summary>
        public GetDoorListResponse()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorListResponse"/> class.</summary>
        /// <param name="nextStartReference">The reference that designates where to start the next time.</param>
        /// <param name="door">The door list.</param>
        public GetDoorListResponse(string nextStartReference, Door[] door)
        {
            this.nextStartReferenceField = nextStartReference;
            this.doorField = door;
        }

        #region XmlContract members

        /// <inheritdoc />
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "NextStartReference", this.nextStartReferenceField);
            // A null Door array writes no Door elements; each item becomes its own repeated Door
            // element.
            if (this.doorField != null)
            {
                for (int i = 0; (i < this.doorField.Length); i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Door", this.doorField[i], "http://www.onvif.org/ver10/doorcontrol/wsdl", "Door");
                }
            }
        }

        /// <inheritdoc />
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "NextStartReference" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    this.nextStartReferenceField = reader.ReadElementText();
                    return true;
                case "Door" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    // Each Door element read adds one entry in document order.
                    reader.Append(ref this.doorField, reader.ReadElementObject(() => new Door()));
                    return true;
            }
            return false;
        }

        /// <inheritdoc />
        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trimming makes Length equal the number of Door elements read.
            reader.Trim(ref this.doorField);
        }

        #endregion
    }
}

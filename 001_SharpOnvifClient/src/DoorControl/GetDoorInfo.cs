using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>Represents the request for the GetDoorInfoList method.</summary>
    [System.Xml.Serialization.XmlRoot("GetDoorInfoList", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class GetDoorInfoListRequest : XmlContract
    {
        /// <summary>
        /// Limit is optional: it is sent only when LimitSpecified is true, so a limit of 0 set
        /// through the property alone is never sent.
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

        /// <summary>Get or sets the reference that designates where to start.</summary>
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

        /// <summary>Initializes a new instance of the <see cref="GetDoorInfoListRequest"/> class.</summary>
        public GetDoorInfoListRequest()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorInfoListRequest"/> class.</summary>
        /// <param name="limit">The maximum number of entries. </param>
        /// <param name="startReference">The reference that designates where to start.</param>
        public GetDoorInfoListRequest(int limit, string startReference)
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
            // Limit is written only when flagged; StartReference is always written.
            if (this.limitFieldSpecified)
            {
                // The integer is turned into text by the writer, not by the default ToString.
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
                    // Reading Limit also sets the flag, so a request that is read and written
                    // again keeps its Limit element.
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

    /// <summary>Represents the response for the GetDoorInfoList method.</summary>
    [System.Xml.Serialization.XmlRoot("GetDoorInfoListResponse", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class GetDoorInfoListResponse : XmlContract
    {
        /// <summary>
        /// NextStartReference is the value to put in StartReference on the next GetDoorInfoList
        /// call to get the following page.
        /// </summary>
        private string nextStartReferenceField;
        private DoorInfo[] doorInfoField;

        /// <summary>Gets or sets the reference that designates where to continue on the next call. If not present, there are no further doors to fetch.</summary>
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
        [System.Xml.Serialization.XmlElement("DoorInfo", Order = 1)]
        public DoorInfo[] DoorInfo
        {
            get
            {
                return this.doorInfoField;
            }
            set
            {
                this.doorInfoField = value;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorInfoListResponse"/> class.</summary>
        public GetDoorInfoListResponse()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorInfoListResponse"/> class.</summary>
        /// <param name="nextStartReference">The reference that designates where to continue on the next call.</param>
        /// <param name="doorInfo">The door list.</param>
        public GetDoorInfoListResponse(string nextStartReference, DoorInfo[] doorInfo)
        {
            this.nextStartReferenceField = nextStartReference;
            this.doorInfoField = doorInfo;
        }

        #region XmlContract members

        /// <inheritdoc />
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "NextStartReference", this.nextStartReferenceField);
            // A null DoorInfo array writes no DoorInfo elements; each item is written as its own
            // repeated DoorInfo element with no wrapper.
            if (this.doorInfoField != null)
            {
                for (int i = 0; (i < this.doorInfoField.Length); i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorInfo", this.doorInfoField[i], "http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorInfo");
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
                case "DoorInfo" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    // Each DoorInfo element read adds one entry, so a response with three DoorInfo
                    // elements yields an array of length three.
                    reader.Append(ref this.doorInfoField, reader.ReadElementObject(() => new DoorInfo()));
                    return true;
            }
            return false;
        }

        /// <inheritdoc />
        protected override void EndXmlRead(IXmlReader reader)
        {
            // Append may leave extra capacity, and trimming makes Length match the number of
            // DoorInfo elements read.
            reader.Trim(ref this.doorInfoField);
        }

        #endregion
    }

    /// <summary>Represents the request for the GetDoorInfo method.</summary>
    [System.Xml.Serialization.XmlRoot("GetDoorInfo", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class GetDoorInfoRequest : XmlContract
    {
        /// <summary>
        /// Each token is written as its own repeated Token element; a null array writes none.
        /// </summary>
        private string[] tokenField;

        /// <summary>Gets or sets the tokens for the doors.</summary>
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

        /// <summary>Initializes a new instance of the <see cref="GetDoorInfoRequest"/> class.</summary>
        public GetDoorInfoRequest()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorInfoRequest"/> class.</summary>
        /// <param name="token">The tokens for the doors.</param>
        public GetDoorInfoRequest(string[] token)
        {
            this.tokenField = token;
        }

        #region XmlContract members

        /// <inheritdoc />
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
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
                // Tokens are added in document order, and duplicates are kept as they are.
                reader.Append(ref this.tokenField, reader.ReadElementText());
                return true;
            }
            return false;
        }

        /// <inheritdoc />
        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trimming makes the array length equal the number of Token elements read.
            reader.Trim(ref this.tokenField);
        }

        #endregion
    }

    /// <summary>Represents the response for the GetDoorInfo method.</summary>
    [System.Xml.Serialization.XmlRoot("GetDoorInfoResponse", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class GetDoorInfoResponse : XmlContract
    {
        /// <summary>
        /// Filled with one entry per DoorInfo element, in the order they appear.
        /// </summary>
        private DoorInfo[] doorInfoField;

        /// <summary>Gets or sets the door information.</summary>
        [System.Xml.Serialization.XmlElement("DoorInfo", Order = 0)]
        public DoorInfo[] DoorInfo
        {
            get
            {
                return this.doorInfoField;
            }
            set
            {
                this.doorInfoField = value;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorInfoResponse"/> class.</summary>
        public GetDoorInfoResponse()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorInfoResponse"/> class.</summary>
        /// <param name="doorInfo">The door information.</param>
        public GetDoorInfoResponse(DoorInfo[] doorInfo)
        {
            this.doorInfoField = doorInfo;
        }

        #region XmlContract members

        /// <inheritdoc />
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // A null array writes nothing, and each item becomes a separate DoorInfo element.
            if (this.doorInfoField != null)
            {
                for (int i = 0; (i < this.doorInfoField.Length); i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorInfo", this.doorInfoField[i], "http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorInfo");
                }
            }
        }

        /// <inheritdoc />
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "DoorInfo") && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))
            {
                reader.Append(ref this.doorInfoField, reader.ReadElementObject(() => new DoorInfo()));
                return true;
            }
            return false;
        }

        /// <inheritdoc />
        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trimming makes Length match the number of DoorInfo elements read.
            reader.Trim(ref this.doorInfoField);
        }

        #endregion
    }
}

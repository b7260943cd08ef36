namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;

    /// <summary>
    /// A media service client may use this command to request for the deletion of an existing media profile. After the request has been processed by an ONVIF compliant media service, the resulting media profile and all its associated configurations shall have been deleted or marked for deletion which may result in all information elements of the media profile being no longer available for subsequent use with PTZ control service or with stream configuration requests. A media service client shall not request for the deletion of a media profile fixed by an ONVIF compliant device; a media service shall not generate any error in this situation.
    /// </summary>
    [XmlRoot("DeleteProfile", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class DeleteProfileRequest : XmlContract
    {
        /// <summary>
        /// A token the device does not know should bring back a NoProfile fault instead of a
        /// response.
        /// </summary>
        private string profileTokenField;

		/// <summary>
		/// Reference of the profile which is to be deleted. When there is no profile with the specified profile reference, the device SHOULD return SOAP 1.2 fault code env:Sender with subcode ter:NoProfile.
		/// </summary>
		[XmlElement(Order=0)]
		public string ProfileToken
		{
			get
			{
				return this.profileTokenField;
			}
			set
			{
				this.profileTokenField = value;
			}
		}

		public DeleteProfileRequest()
		{
		}

		public DeleteProfileRequest(
					string profileToken)
		{
			this.profileTokenField = profileToken;
		}

    
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/media/wsdl", @"ProfileToken", this.profileTokenField);
        }


    
        /// <summary>
        /// ProfileToken is the only element accepted; any other makes this return false.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read ProfileToken
            if (reader.LocalName == @"ProfileToken" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.profileTokenField = reader.ReadElementText();
            
                return true;
            }
        
            // Property not recognized
            return false;
        }

	}
}

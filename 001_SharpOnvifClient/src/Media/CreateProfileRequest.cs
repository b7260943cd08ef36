namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;

    /// <summary>
    /// <para>
    /// A media service client may use this command to request for the creation of a new empty media profile.
    /// </para>
    /// <para>
    /// After the request has been processed by an ONVIF compliant media service, the resulting media profile shall have been assigned with a new token value and it shall have fixed configuration of zero (0) configurations.
    /// </para>
    /// </summary>
    [XmlRoot("CreateProfile", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class CreateProfileRequest : XmlContract
    {
        /// <summary>
        /// Sent as the profile name; the schema limits it to 64 characters, but nothing here checks
        /// the length.
        /// </summary>
        private string nameField;
        /// <summary>
        /// May be left null so the device picks the token; the token in the returned Profile is the
        /// one to use afterwards.
        /// </summary>
        private string tokenField;

		/// <summary>
		/// User readable name. Length up to 64 characters.
		/// </summary>
		[XmlElement(Order=0)]
		public string Name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		/// <summary>
		/// Optional token for created profile. If the token is provided, it is recommended to be a string of length up to 64 characters. The client can check the returned Profile element's token attribute for the actual token.
		/// </summary>
		[XmlElement(Order=1)]
		public string Token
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

		public CreateProfileRequest()
		{
		}

		public CreateProfileRequest(
					string name,
					string token)
		{
			this.nameField = name;
			this.tokenField = token;
		}

    
        /// <summary>
        /// Name is always written before Token, because the schema order requires it.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/media/wsdl", @"Name", this.nameField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/media/wsdl", @"Token", this.tokenField);
        }


    
        /// <summary>
        /// Only Name and Token in the media namespace are accepted; returning false for anything
        /// else hands the element back to the base class, since this type keeps no Any list.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read Name
            if (reader.LocalName == @"Name" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.nameField = reader.ReadElementText();
            
                return true;
            }
        
            // Read Token
            if (reader.LocalName == @"Token" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.tokenField = reader.ReadElementText();
            
                return true;
            }
        
            // Property not recognized
            return false;
        }


	}
}

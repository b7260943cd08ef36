/*
 * Wraps the Profile returned after a media profile is created. Writing emits it as a Profile
 * element in the media WSDL namespace and passes the schema namespace and the Profile type name
 * along. Reading builds a new Profile through the factory lambda handed to ReadElementObject and
 * stores what that call returns.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;

    /// <summary>
    /// A media profile.
    /// </summary>
    [XmlRoot("CreateProfileResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class CreateProfileResponse : XmlContract
    {
        private SharpOnvifCommon.Onvif.Profile profileField;

		/// <summary>
		/// Profile corresponding to the created profile.
		/// </summary>
		[XmlElement(Order=0)]
		public SharpOnvifCommon.Onvif.Profile Profile
		{
			get
			{
				return this.profileField;
			}
			set
			{
				this.profileField = value;
			}
		}

		public CreateProfileResponse()
		{
		}

		public CreateProfileResponse(
					SharpOnvifCommon.Onvif.Profile profile)
		{
			this.profileField = profile;
		}

    
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElement(@"http://www.onvif.org/ver10/media/wsdl", @"Profile", this.profileField, @"http://www.onvif.org/ver10/schema", @"Profile");
        }


    
        /// <summary>
        /// Only a Profile element in the media WSDL namespace is taken, and any other child returns
        /// false. A second matching element overwrites the profile read before it.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read Profile
            if (reader.LocalName == @"Profile" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.profileField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.Profile());
            
                return true;
            }
        
            // Property not recognized
            return false;
        }

	}
}

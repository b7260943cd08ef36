/*
 * Carries the reply to creating an on-screen display element: one OSD token plus any extra XML
 * elements. Writing emits the token first and then the extra elements, matching the Order values 0
 * and 1 on the properties. Reading goes one child element at a time. ReadXmlElement stores the
 * token when both the name and the namespace match, and sends every other child into the
 * extra-element array. EndXmlRead then hands that array to Trim.
 */
namespace SharpOnvifClient.Media
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;

    /// <summary>
    /// Contains the On-Screen Display configuration reference of the newly created On-Screen Display element.
    /// </summary>
    [XmlRoot("CreateOSDResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class CreateOSDResponse : XmlContract
    {
        /// <summary>
        /// Holds the text of the OSDToken element. It is null until it is set or read.
        /// </summary>
        private string oSDTokenField;

		/// <summary>
		/// Passed by ref to the reader's Append and Trim, so those calls may replace the array
		/// itself and not only its contents.
		/// </summary>
		private System.Xml.XmlElement[] anyField;

		/// <summary>
		/// Token of the On-Screen Display.
		/// </summary>
		[XmlElement(Order=0)]
		public string OSDToken
		{
			get
			{
				return this.oSDTokenField;
			}
			set
			{
				this.oSDTokenField = value;
			}
		}

        [XmlAnyElement(Order=1)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

		public CreateOSDResponse()
		{
		}

		public CreateOSDResponse(
					string oSDToken,
                    System.Xml.XmlElement[] any)
		{
			this.oSDTokenField = oSDToken;
            this.anyField = any;
		}

    
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/media/wsdl", @"OSDToken", this.oSDTokenField);
            writer.WriteAny(this.anyField);
        }


    
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read OSDToken
            if (reader.LocalName == @"OSDToken" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.oSDTokenField = reader.ReadElementText();
            
                return true;
            }
        
            // Read any element
            reader.Append(ref this.anyField, reader.ReadAnyElement());
        
            // Both paths return true, so no child is ever reported as unrecognized. An element
            // named OSDToken from another namespace also ends up in Any.
            return true;
        }


    
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Cleanup array elements
            reader.Trim(ref this.anyField);
        }
	}
}

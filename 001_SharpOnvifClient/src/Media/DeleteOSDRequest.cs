/*
 * Builds the request that names one on-screen display element to delete: an OSD token followed by
 * any extra XML elements. WriteXmlContent emits the token and then the extras, in step with the
 * Order values 0 and 1. ReadXmlElement takes a child as the token only when both its local name
 * and its namespace match. Every other child goes into the extras array, which EndXmlRead passes
 * to Trim.
 */
namespace SharpOnvifClient.Media
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;

    /// <summary>
    /// Deletes an OSD with a given OSD token.
    /// </summary>
    [XmlRoot("DeleteOSD", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class DeleteOSDRequest : XmlContract
    {
        private string oSDTokenField;

		/// <summary>
		/// Shared by the Any property, the second constructor and the reader. The constructor
		/// stores the caller's array reference as given.
		/// </summary>
		private System.Xml.XmlElement[] anyField;

		/// <summary>
		/// OSD token from which OSD is to be deleted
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

		public DeleteOSDRequest()
		{
		}

		public DeleteOSDRequest(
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
        
            // Both branches return true, so unknown children are never left as unrecognized; they
            // are kept in Any.
            return true;
        }


    
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Cleanup array elements
            reader.Trim(ref this.anyField);
        }
	}
}

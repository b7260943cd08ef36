/*
 * Describes a Media2 mask and maps each of its parts to and from XML: a configuration token, a
 * polygon, a type string, a color, an enabled flag and a token attribute. Writing follows the
 * declared Order 0 to 5, and the polygon is wrapped in one Polygon element holding Point children.
 * Reading matches by name in any order and keeps anything it does not recognise in the Any or
 * AnyAttr arrays.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlType(Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class Mask : XmlContract
	{
		/// <remarks/>
		[XmlElement(Order=0)]
		public string ConfigurationToken
		{
			get
			{
				return this.configurationTokenField;
			}
			set
			{
				this.configurationTokenField = value;
			}
		}

		/// <remarks/>
		[XmlArray(Order=1)]
		[XmlArrayItem("Point", IsNullable=false)]
		public Vector[] Polygon
		{
			get
			{
				return this.polygonField;
			}
			set
			{
				this.polygonField = value;
			}
		}

		/// <remarks/>
		[XmlElement(Order=2)]
		public string Type
		{
			get
			{
				return this.typeField;
			}
			set
			{
				this.typeField = value;
			}
		}

		/// <remarks/>
		[XmlElement(Order=3)]
		public Color Color
		{
			get
			{
				return this.colorField;
			}
			set
			{
				this.colorField = value;
			}
		}

		/// <remarks/>
		[XmlElement(Order=4)]
		public bool Enabled
		{
			get
			{
				return this.enabledField;
			}
			set
			{
				this.enabledField = value;
			}
		}

		/// <remarks/>
		[XmlAnyElement(Order=5)]
		public XmlElement[] Any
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

		/// <remarks/>
		[XmlAttribute]
		public string token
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

		/// <remarks/>
		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			get
			{
				return this.anyAttrField;
			}
			set
			{
				this.anyAttrField = value;
			}
		}

		/// <summary>
		/// These give the type name Mask in the media namespace, the same name and namespace as the
		/// XmlType attribute on the class.
		/// </summary>
		protected override string XmlTypeName { get => "Mask"; }

		protected override string XmlTypeNamespace { get => "http://www.onvif.org/ver20/media/wsdl"; }

		/// <remarks/>
		protected override void WriteXmlAttributes(IXmlWriter writer)
		{
			// The token attribute is written with a null namespace, and any extra attributes
			// follow it.
			writer.WriteAttributeString(null, "token", this.tokenField);
			writer.WriteAnyAttributes(this.anyAttrField);
		}

		/// <remarks/>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", this.configurationTokenField);
			// A null polygon writes no Polygon element at all, while an empty array writes an
			// empty Polygon wrapper; a triangle writes Polygon with three Point children.
			if (this.polygonField != null)
			{
				writer.WriteStartElement("http://www.onvif.org/ver20/media/wsdl", "Polygon");
				for (int i = 0; i < this.polygonField.Length; i++)
				{
					// Points use the schema namespace rather than the media one, and
					// ReadWrappedArray is given the same namespace when reading them back.
					writer.WriteElement("http://www.onvif.org/ver10/schema", "Point", this.polygonField[i], "http://www.onvif.org/ver10/schema", "Vector");
				}
				writer.WriteEndElement();
			}
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Type", this.typeField);
			writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Color", this.colorField, "http://www.onvif.org/ver10/schema", "Color");
			// The bool goes out through writer.ToXml and comes back in through reader.ToBoolean.
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Enabled", writer.ToXml(this.enabledField));
			writer.WriteAny(this.anyField);
		}

		/// <remarks/>
		protected override bool ReadXmlAttribute(IXmlReader reader)
		{
			// Only a token attribute with no namespace fills tokenField; a token attribute in some
			// namespace goes to anyAttrField. Every attribute returns true, so this method never
			// declines one.
			if (reader.LocalName == "token" && string.IsNullOrEmpty(reader.NamespaceUri))
			{
				this.tokenField = reader.AttributeValue;
				return true;
			}

			reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
			return true;
		}

		/// <remarks/>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
			case "ConfigurationToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
				this.configurationTokenField = reader.ReadElementText();
				return true;
			case "Polygon" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
				// ReadWrappedArray walks the Point children of Polygon, building a Vector for each
				// one and appending it to polygonField.
				reader.ReadWrappedArray("http://www.onvif.org/ver10/schema", "Point", () => reader.Append(ref this.polygonField, reader.ReadElementObject(() => new Vector())));
				return true;
			case "Type" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
				this.typeField = reader.ReadElementText();
				return true;
			case "Color" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
				this.colorField = reader.ReadElementObject(() => new Color());
				return true;
			case "Enabled" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
				this.enabledField = reader.ToBoolean(reader.ReadElementText());
				return true;
			default:
				// Every other element, including a known name in the wrong namespace, is stored as
				// an XmlElement in anyField and reported as consumed.
				reader.Append(ref this.anyField, reader.ReadAnyElement());
				return true;
			}
		}

		/// <remarks/>
		protected override void EndXmlRead(IXmlReader reader)
		{
			// All three arrays grown by Append during reading are passed to Trim here.
			reader.Trim(ref this.polygonField);
			reader.Trim(ref this.anyField);
			reader.Trim(ref this.anyAttrField);
		}

		private string configurationTokenField;

		private Vector[] polygonField;

		private string typeField;

		private Color colorField;

		private bool enabledField;

		private XmlElement[] anyField;

		private string tokenField;

		private XmlAttribute[] anyAttrField;
	}
}

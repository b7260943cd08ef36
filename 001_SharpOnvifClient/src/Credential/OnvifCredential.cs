/*
 * Extends CredentialInfo with the full credential content: identifiers, access profiles, an
 * optional extended grant time flag, attributes and an extension. Writing lets the base class emit
 * its content first, then appends these elements in their Order sequence. Reading tries the
 * elements declared here before deferring to the base class. Ending a read runs the base step and
 * then trims the three arrays. ExtendedGrantTime pairs a bool with a specified flag so that false
 * and absent can be told apart.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlType(Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class OnvifCredential : CredentialInfo
    {
        private CredentialIdentifier[] credentialIdentifierField;

        private CredentialAccessProfile[] credentialAccessProfileField;

        /// <summary>
        /// Written only when extendedGrantTimeFieldSpecified is true; otherwise a default false is
        /// left out.
        /// </summary>
        private bool extendedGrantTimeField;

        /// <summary>
        /// Set to true when an ExtendedGrantTime element is read. Code that assigns
        /// ExtendedGrantTime directly must also set ExtendedGrantTimeSpecified, or the value is not
        /// written.
        /// </summary>
        private bool extendedGrantTimeFieldSpecified;

        private OnvifAttribute[] attributeField;

        private CredentialExtension extensionField;

        [XmlElement("CredentialIdentifier", Order = 0)]
        public CredentialIdentifier[] CredentialIdentifier
        {
            get
            {
                return this.credentialIdentifierField;
            }
            set
            {
                this.credentialIdentifierField = value;
            }
        }

        [XmlElement("CredentialAccessProfile", Order = 1)]
        public CredentialAccessProfile[] CredentialAccessProfile
        {
            get
            {
                return this.credentialAccessProfileField;
            }
            set
            {
                this.credentialAccessProfileField = value;
            }
        }

        [XmlElement(Order = 2)]
        public bool ExtendedGrantTime
        {
            get
            {
                return this.extendedGrantTimeField;
            }
            set
            {
                this.extendedGrantTimeField = value;
            }
        }

        [XmlIgnore()]
        public bool ExtendedGrantTimeSpecified
        {
            get
            {
                return this.extendedGrantTimeFieldSpecified;
            }
            set
            {
                this.extendedGrantTimeFieldSpecified = value;
            }
        }

        [XmlElement("Attribute", Order = 3)]
        public OnvifAttribute[] Attribute
        {
            get
            {
                return this.attributeField;
            }
            set
            {
                this.attributeField = value;
            }
        }

        [XmlElement(Order = 4)]
        public CredentialExtension Extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;
            }
        }

        /// <summary>
        /// Reports the XML type as Credential rather than the class name; ModifyCredentialRequest
        /// and GetCredentialsResponse pass the same type name when writing instances.
        /// </summary>
        protected override string XmlTypeName => "Credential";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/credential/wsdl";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Base content goes first, so the inherited CredentialInfo elements come before
            // CredentialIdentifier in the output; moving this call would change the element
            // sequence.
            base.WriteXmlContent(writer);
            if (credentialIdentifierField != null)
            {
                for (int i = 0; i < credentialIdentifierField.Length; i++)
                {
                    writer.WriteElement(
                        "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifier",
                        credentialIdentifierField[i],
                        "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifier");
                }
            }

            if (credentialAccessProfileField != null)
            {
                for (int i = 0; i < credentialAccessProfileField.Length; i++)
                {
                    writer.WriteElement(
                        "http://www.onvif.org/ver10/credential/wsdl", "CredentialAccessProfile",
                        credentialAccessProfileField[i],
                        "http://www.onvif.org/ver10/credential/wsdl", "CredentialAccessProfile");
                }
            }

            if (extendedGrantTimeFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "ExtendedGrantTime", writer.ToXml(extendedGrantTimeField));
            }

            if (attributeField != null)
            {
                for (int i = 0; i < attributeField.Length; i++)
                {
                    // The element stays in the credential namespace, while its type name Attribute
                    // is given in the pacs namespace.
                    writer.WriteElement(
                        "http://www.onvif.org/ver10/credential/wsdl", "Attribute",
                        attributeField[i],
                        "http://www.onvif.org/ver10/pacs", "Attribute");
                }
            }

            // Extension is passed to WriteElement whether or not it is null.
            writer.WriteElement(
                "http://www.onvif.org/ver10/credential/wsdl", "Extension",
                extensionField,
                "http://www.onvif.org/ver10/credential/wsdl", "CredentialExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each case returns true only in the credential namespace; a matching name in another
            // namespace breaks out and is offered to the base class.
            switch (reader.LocalName)
            {
                case "CredentialIdentifier":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        reader.Append(ref credentialIdentifierField, reader.ReadElementObject(() => new CredentialIdentifier()));
                        return true;
                    }
                    break;
                case "CredentialAccessProfile":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        reader.Append(ref credentialAccessProfileField, reader.ReadElementObject(() => new CredentialAccessProfile()));
                        return true;
                    }
                    break;
                case "ExtendedGrantTime":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        // Setting the flag here means a credential read from XML writes
                        // ExtendedGrantTime back out, even when its value is false.
                        extendedGrantTimeField = reader.ToBoolean(reader.ReadElementText());
                        extendedGrantTimeFieldSpecified = true;
                        return true;
                    }
                    break;
                case "Attribute":
                    // Attribute elements are read from the credential namespace, the same element
                    // namespace WriteXmlContent uses for them.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        reader.Append(ref attributeField, reader.ReadElementObject(() => new OnvifAttribute()));
                        return true;
                    }
                    break;
                case "Extension":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl")
                    {
                        extensionField = reader.ReadElementObject(() => new CredentialExtension());
                        return true;
                    }
                    break;
            }

            // Elements not claimed above, such as those belonging to CredentialInfo, go to the
            // base implementation, and its result becomes the return value.
            if (base.ReadXmlElement(reader))
            {
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The base finishing step runs before the three arrays filled by Append are passed to
            // Trim; the single Extension object needs no such step.
            base.EndXmlRead(reader);
            reader.Trim(ref credentialIdentifierField);
            reader.Trim(ref credentialAccessProfileField);
            reader.Trim(ref attributeField);
        }
    }
}

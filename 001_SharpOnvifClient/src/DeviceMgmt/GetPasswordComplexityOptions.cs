/*
 * Maps GetPasswordComplexityOptions: an empty request and a response describing allowed settings.
 * The response holds four IntRange values and two booleans that say whether features are
 * supported. Only the two booleans carry Specified flags. The four ranges are reference-typed and
 * are handed to the writer on every call regardless of value. ReadXmlElement builds each range
 * through ReadElementObject from a fresh IntRange and parses each boolean with reader.ToBoolean,
 * setting its flag.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// Get_Password_Complexity_Options
    /// </summary>
    [XmlRoot("GetPasswordComplexityOptions", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetPasswordComplexityOptionsRequest : XmlContract
    {
    }

    /// <summary>
    /// Get_Password_Complexity_OptionsResponse
    /// </summary>
    [XmlRoot("GetPasswordComplexityOptionsResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetPasswordComplexityOptionsResponse : XmlContract
    {
        /// <summary>
        /// The range fields have no Specified partner. Null means the range was neither set nor
        /// read.
        /// </summary>
        private IntRange minLenRangeField;

        private IntRange uppercaseRangeField;

        private IntRange numberRangeField;

        private IntRange specialCharsRangeField;

        /// <summary>
        /// Paired with blockUsernameOccurrenceSupportedFieldSpecified so that a false value can be
        /// told apart from an absent one.
        /// </summary>
        private bool blockUsernameOccurrenceSupportedField;

        private bool blockUsernameOccurrenceSupportedFieldSpecified;

        private bool policyConfigurationLockSupportedField;

        private bool policyConfigurationLockSupportedFieldSpecified;

        [XmlElement(Order = 0)]
        public IntRange MinLenRange
        {
            get { return minLenRangeField; }
            set { minLenRangeField = value; }
        }

        [XmlElement(Order = 1)]
        public IntRange UppercaseRange
        {
            get { return uppercaseRangeField; }
            set { uppercaseRangeField = value; }
        }

        [XmlElement(Order = 2)]
        public IntRange NumberRange
        {
            get { return numberRangeField; }
            set { numberRangeField = value; }
        }

        [XmlElement(Order = 3)]
        public IntRange SpecialCharsRange
        {
            get { return specialCharsRangeField; }
            set { specialCharsRangeField = value; }
        }

        [XmlElement(Order = 4)]
        public bool BlockUsernameOccurrenceSupported
        {
            get { return blockUsernameOccurrenceSupportedField; }
            set { blockUsernameOccurrenceSupportedField = value; }
        }

        [XmlIgnore]
        public bool BlockUsernameOccurrenceSupportedSpecified
        {
            get { return blockUsernameOccurrenceSupportedFieldSpecified; }
            set { blockUsernameOccurrenceSupportedFieldSpecified = value; }
        }

        [XmlElement(Order = 5)]
        public bool PolicyConfigurationLockSupported
        {
            get { return policyConfigurationLockSupportedField; }
            set { policyConfigurationLockSupportedField = value; }
        }

        [XmlIgnore]
        public bool PolicyConfigurationLockSupportedSpecified
        {
            get { return policyConfigurationLockSupportedFieldSpecified; }
            set { policyConfigurationLockSupportedFieldSpecified = value; }
        }

        public GetPasswordComplexityOptionsResponse() { }

        /// <summary>
        /// Stores the four ranges as given, so null arguments stay null. Sets both boolean flags,
        /// so both booleans are written even when false.
        /// </summary>
        public GetPasswordComplexityOptionsResponse(IntRange minLenRange, IntRange uppercaseRange, IntRange numberRange, IntRange specialCharsRange, bool blockUsernameOccurrenceSupported, bool policyConfigurationLockSupported)
        {
            minLenRangeField = minLenRange;
            uppercaseRangeField = uppercaseRange;
            numberRangeField = numberRange;
            specialCharsRangeField = specialCharsRange;
            blockUsernameOccurrenceSupportedField = blockUsernameOccurrenceSupported;
            blockUsernameOccurrenceSupportedFieldSpecified = true;
            policyConfigurationLockSupportedField = policyConfigurationLockSupported;
            policyConfigurationLockSupportedFieldSpecified = true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The four range elements are passed to WriteElement with no null check here, each
            // with the schema namespace and the IntRange type name, in Order 0 to 3.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "MinLenRange", minLenRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "UppercaseRange", uppercaseRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "NumberRange", numberRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "SpecialCharsRange", specialCharsRangeField, "http://www.onvif.org/ver10/schema", "IntRange");

            // The booleans follow the ranges, matching Order 4 and 5. Each is written only if its
            // flag is set, so after the default constructor only the four range calls run.
            if (blockUsernameOccurrenceSupportedFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "BlockUsernameOccurrenceSupported", writer.ToXml(blockUsernameOccurrenceSupportedField));
            }

            if (policyConfigurationLockSupportedFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "PolicyConfigurationLockSupported", writer.ToXml(policyConfigurationLockSupportedField));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Switching on local name lets elements arrive in any order. A later duplicate
            // replaces the earlier value, and for ranges the previously read IntRange object is
            // dropped.
            switch (reader.LocalName)
            {
                case "MinLenRange":
                    // A matching name in a foreign namespace exits via break to return false and
                    // leaves the field untouched.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        minLenRangeField = reader.ReadElementObject(() => new IntRange());
                        return true;
                    }
                    break;
                case "UppercaseRange":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        uppercaseRangeField = reader.ReadElementObject(() => new IntRange());
                        return true;
                    }
                    break;
                case "NumberRange":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        numberRangeField = reader.ReadElementObject(() => new IntRange());
                        return true;
                    }
                    break;
                case "SpecialCharsRange":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        specialCharsRangeField = reader.ReadElementObject(() => new IntRange());
                        return true;
                    }
                    break;
                case "BlockUsernameOccurrenceSupported":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        blockUsernameOccurrenceSupportedField = reader.ToBoolean(reader.ReadElementText());
                        blockUsernameOccurrenceSupportedFieldSpecified = true;
                        return true;
                    }
                    break;
                case "PolicyConfigurationLockSupported":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        policyConfigurationLockSupportedField = reader.ToBoolean(reader.ReadElementText());
                        policyConfigurationLockSupportedFieldSpecified = true;
                        return true;
                    }
                    break;
            }

            // Unknown and foreign-namespace elements end here and are not read by this method.
            return false;
        }
    }
}

/*
 * Maps GetPasswordComplexityConfiguration: an empty request and a response carrying six optional
 * policy values, four integers and two booleans. Each value is paired with a Specified flag.
 * WriteXmlContent emits an element only when its flag is true, and ReadXmlElement sets the flag
 * whenever it parses the matching element, so the flags record which values were present. The
 * value-taking constructor sets all six flags, while the default constructor leaves them false. An
 * object built empty and filled only through the value properties therefore serializes to no
 * elements.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// Get_Password_Complexity_Configuration
    /// </summary>
    [XmlRoot("GetPasswordComplexityConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetPasswordComplexityConfigurationRequest : XmlContract
    {
    }

    /// <summary>
    /// Get_Password_Complexity_ConfigurationResponse
    /// </summary>
    [XmlRoot("GetPasswordComplexityConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetPasswordComplexityConfigurationResponse : XmlContract
    {
        /// <summary>
        /// Paired with minLenFieldSpecified, because a stored 0 alone cannot show whether MinLen
        /// was present.
        /// </summary>
        private int minLenField;

        private bool minLenFieldSpecified;

        private int uppercaseField;

        private bool uppercaseFieldSpecified;

        private int numberField;

        private bool numberFieldSpecified;

        private int specialCharsField;

        private bool specialCharsFieldSpecified;

        /// <summary>
        /// The boolean settings need a flag too, since false is also the field default.
        /// </summary>
        private bool blockUsernameOccurrenceField;

        private bool blockUsernameOccurrenceFieldSpecified;

        private bool policyConfigurationLockedField;

        private bool policyConfigurationLockedFieldSpecified;

        [XmlElement(Order = 0)]
        public int MinLen
        {
            get { return minLenField; }
            set { minLenField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag out of the XML. Under the XmlSerializer naming convention, a
        /// bool property named MinLenSpecified governs whether MinLen is emitted.
        /// </summary>
        [XmlIgnore]
        public bool MinLenSpecified
        {
            get { return minLenFieldSpecified; }
            set { minLenFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public int Uppercase
        {
            get { return uppercaseField; }
            set { uppercaseField = value; }
        }

        [XmlIgnore]
        public bool UppercaseSpecified
        {
            get { return uppercaseFieldSpecified; }
            set { uppercaseFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public int Number
        {
            get { return numberField; }
            set { numberField = value; }
        }

        [XmlIgnore]
        public bool NumberSpecified
        {
            get { return numberFieldSpecified; }
            set { numberFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public int SpecialChars
        {
            get { return specialCharsField; }
            set { specialCharsField = value; }
        }

        [XmlIgnore]
        public bool SpecialCharsSpecified
        {
            get { return specialCharsFieldSpecified; }
            set { specialCharsFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public bool BlockUsernameOccurrence
        {
            get { return blockUsernameOccurrenceField; }
            set { blockUsernameOccurrenceField = value; }
        }

        [XmlIgnore]
        public bool BlockUsernameOccurrenceSpecified
        {
            get { return blockUsernameOccurrenceFieldSpecified; }
            set { blockUsernameOccurrenceFieldSpecified = value; }
        }

        [XmlElement(Order = 5)]
        public bool PolicyConfigurationLocked
        {
            get { return policyConfigurationLockedField; }
            set { policyConfigurationLockedField = value; }
        }

        [XmlIgnore]
        public bool PolicyConfigurationLockedSpecified
        {
            get { return policyConfigurationLockedFieldSpecified; }
            set { policyConfigurationLockedFieldSpecified = value; }
        }

        public GetPasswordComplexityConfigurationResponse() { }

        /// <summary>
        /// Sets every value together with its flag, so all six elements are written. For example,
        /// (8, 1, 1, 1, true, false) writes MinLen 8 through PolicyConfigurationLocked false, and
        /// the false boolean is included because its flag is true.
        /// </summary>
        public GetPasswordComplexityConfigurationResponse(int minLen, int uppercase, int number, int specialChars, bool blockUsernameOccurrence, bool policyConfigurationLocked)
        {
            minLenField = minLen;
            minLenFieldSpecified = true;
            uppercaseField = uppercase;
            uppercaseFieldSpecified = true;
            numberField = number;
            numberFieldSpecified = true;
            specialCharsField = specialChars;
            specialCharsFieldSpecified = true;
            blockUsernameOccurrenceField = blockUsernameOccurrence;
            blockUsernameOccurrenceFieldSpecified = true;
            policyConfigurationLockedField = policyConfigurationLocked;
            policyConfigurationLockedFieldSpecified = true;
        }

        /// <summary>
        /// Writes in the fixed order MinLen, Uppercase, Number, SpecialChars,
        /// BlockUsernameOccurrence, PolicyConfigurationLocked, matching Order 0 to 5 on the
        /// properties. Setting MinLen = 8 without setting MinLenSpecified = true leaves MinLen out.
        /// Values are converted to text by writer.ToXml.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (minLenFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "MinLen", writer.ToXml(minLenField));
            }

            if (uppercaseFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Uppercase", writer.ToXml(uppercaseField));
            }

            if (numberFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Number", writer.ToXml(numberField));
            }

            if (specialCharsFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "SpecialChars", writer.ToXml(specialCharsField));
            }

            if (blockUsernameOccurrenceFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "BlockUsernameOccurrence", writer.ToXml(blockUsernameOccurrenceField));
            }

            if (policyConfigurationLockedFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "PolicyConfigurationLocked", writer.ToXml(policyConfigurationLockedField));
            }
        }

        /// <summary>
        /// Dispatches on local name, so elements are accepted in any order, and a repeated element
        /// overwrites the earlier value. Text is converted with reader.ToInt32 or reader.ToBoolean
        /// before the flag is set, so a failed conversion leaves the flag as it was.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MinLen":
                    // A matching name in another namespace breaks out of the switch and falls
                    // through to return false, leaving the value and its flag unchanged.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        minLenField = reader.ToInt32(reader.ReadElementText());
                        minLenFieldSpecified = true;
                        return true;
                    }
                    break;
                case "Uppercase":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        uppercaseField = reader.ToInt32(reader.ReadElementText());
                        uppercaseFieldSpecified = true;
                        return true;
                    }
                    break;
                case "Number":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        numberField = reader.ToInt32(reader.ReadElementText());
                        numberFieldSpecified = true;
                        return true;
                    }
                    break;
                case "SpecialChars":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        specialCharsField = reader.ToInt32(reader.ReadElementText());
                        specialCharsFieldSpecified = true;
                        return true;
                    }
                    break;
                case "BlockUsernameOccurrence":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        // The booleans follow the integer pattern but are parsed with
                        // reader.ToBoolean.
                        blockUsernameOccurrenceField = reader.ToBoolean(reader.ReadElementText());
                        blockUsernameOccurrenceFieldSpecified = true;
                        return true;
                    }
                    break;
                case "PolicyConfigurationLocked":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        policyConfigurationLockedField = reader.ToBoolean(reader.ReadElementText());
                        policyConfigurationLockedFieldSpecified = true;
                        return true;
                    }
                    break;
            }

            // Reached for unknown names and for known names in a foreign namespace. The element is
            // not read by this method.
            return false;
        }
    }
}

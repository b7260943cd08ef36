/*
 * Represents the SetPasswordComplexityConfiguration request, which has six optional settings: four
 * integers and two flags. Each value is paired with a Specified flag, and WriteXmlContent emits an
 * element only when its flag is true, in the fixed order MinLen, Uppercase, Number, SpecialChars,
 * BlockUsernameOccurrence, PolicyConfigurationLocked. ReadXmlElement sets both the value and its
 * flag for each matching element, so a parsed object writes back the recognized elements it read,
 * in that fixed order. The flags are the only record of which values are present, and the value
 * properties alone never change them.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetPasswordComplexityConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetPasswordComplexityConfigurationRequest : XmlContract
    {
        /// <summary>
        /// Each value field has a companion Specified field. A value of 0 or false cannot be told
        /// apart from an absent value except through that flag.
        /// </summary>
        private int minLenField;
        private bool minLenFieldSpecified;
        private int uppercaseField;
        private bool uppercaseFieldSpecified;
        private int numberField;
        private bool numberFieldSpecified;
        private int specialCharsField;
        private bool specialCharsFieldSpecified;
        private bool blockUsernameOccurrenceField;
        private bool blockUsernameOccurrenceFieldSpecified;
        private bool policyConfigurationLockedField;
        private bool policyConfigurationLockedFieldSpecified;

        /// <summary>
        /// Order values 0 through 5 on these properties match the order in which the hand-written
        /// writer emits the elements.
        /// </summary>
        [XmlElement(Order = 0)]
        public int MinLen
        {
            get { return this.minLenField; }
            // Setting MinLen leaves MinLenSpecified untouched, so a caller must also set the flag
            // for the element to be written.
            set { this.minLenField = value; }
        }

        /// <summary>
        /// Marked XmlIgnore so the flag itself is never an element. Under the XmlSerializer naming
        /// convention, a public XxxSpecified property decides whether Xxx is serialized.
        /// </summary>
        [XmlIgnore]
        public bool MinLenSpecified
        {
            get { return this.minLenFieldSpecified; }
            set { this.minLenFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public int Uppercase
        {
            get { return this.uppercaseField; }
            set { this.uppercaseField = value; }
        }

        [XmlIgnore]
        public bool UppercaseSpecified
        {
            get { return this.uppercaseFieldSpecified; }
            set { this.uppercaseFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public int Number
        {
            get { return this.numberField; }
            set { this.numberField = value; }
        }

        [XmlIgnore]
        public bool NumberSpecified
        {
            get { return this.numberFieldSpecified; }
            set { this.numberFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public int SpecialChars
        {
            get { return this.specialCharsField; }
            set { this.specialCharsField = value; }
        }

        [XmlIgnore]
        public bool SpecialCharsSpecified
        {
            get { return this.specialCharsFieldSpecified; }
            set { this.specialCharsFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public bool BlockUsernameOccurrence
        {
            get { return this.blockUsernameOccurrenceField; }
            set { this.blockUsernameOccurrenceField = value; }
        }

        [XmlIgnore]
        public bool BlockUsernameOccurrenceSpecified
        {
            get { return this.blockUsernameOccurrenceFieldSpecified; }
            set { this.blockUsernameOccurrenceFieldSpecified = value; }
        }

        [XmlElement(Order = 5)]
        public bool PolicyConfigurationLocked
        {
            get { return this.policyConfigurationLockedField; }
            set { this.policyConfigurationLockedField = value; }
        }

        [XmlIgnore]
        public bool PolicyConfigurationLockedSpecified
        {
            get { return this.policyConfigurationLockedFieldSpecified; }
            set { this.policyConfigurationLockedFieldSpecified = value; }
        }

        /// <summary>
        /// All six flags start false, so an instance made here and left untouched writes an empty
        /// request body.
        /// </summary>
        public SetPasswordComplexityConfigurationRequest()
        {
        }

        /// <summary>
        /// Sets every value and marks all six as specified, so all six elements are written,
        /// including zeros and false values. For example, minLen 8 and uppercase 0 still produce
        /// both MinLen 8 and Uppercase 0.
        /// </summary>
        public SetPasswordComplexityConfigurationRequest(int minLen, int uppercase, int number, int specialChars,
            bool blockUsernameOccurrence, bool policyConfigurationLocked)
        {
            this.minLenField = minLen;
            this.minLenFieldSpecified = true;
            this.uppercaseField = uppercase;
            this.uppercaseFieldSpecified = true;
            this.numberField = number;
            this.numberFieldSpecified = true;
            this.specialCharsField = specialChars;
            this.specialCharsFieldSpecified = true;
            this.blockUsernameOccurrenceField = blockUsernameOccurrence;
            this.blockUsernameOccurrenceFieldSpecified = true;
            this.policyConfigurationLockedField = policyConfigurationLocked;
            this.policyConfigurationLockedFieldSpecified = true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Example: with MinLen 8, MinLenSpecified true and every other flag false, the only
            // element written is MinLen, with text from ToXml(8).
            if (this.minLenFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "MinLen",
                    writer.ToXml(this.minLenField));
            }

            // The order of these checks fixes the element order in the output whichever flags are
            // set; Uppercase always follows MinLen when both are present.
            if (this.uppercaseFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Uppercase",
                    writer.ToXml(this.uppercaseField));
            }

            if (this.numberFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Number",
                    writer.ToXml(this.numberField));
            }

            if (this.specialCharsFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "SpecialChars",
                    writer.ToXml(this.specialCharsField));
            }

            if (this.blockUsernameOccurrenceFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "BlockUsernameOccurrence",
                    writer.ToXml(this.blockUsernameOccurrenceField));
            }

            if (this.policyConfigurationLockedFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "PolicyConfigurationLocked",
                    writer.ToXml(this.policyConfigurationLockedField));
            }
        }

        /// <summary>
        /// Matches by local name first, then requires the device namespace. A match converts the
        /// element text and raises the Specified flag, and a miss returns false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MinLen":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        // ToInt32 converts the text; what happens to text that is not an integer
                        // is up to the reader.
                        this.minLenField = reader.ToInt32(reader.ReadElementText());
                        // Raising the flag here is what makes a value that was read survive a
                        // later write.
                        this.minLenFieldSpecified = true;
                        return true;
                    }

                    // Reached when the name matches but the namespace does not, and the flag stays
                    // as it was.
                    break;
                case "Uppercase":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        this.uppercaseField = reader.ToInt32(reader.ReadElementText());
                        this.uppercaseFieldSpecified = true;
                        return true;
                    }

                    break;
                case "Number":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        this.numberField = reader.ToInt32(reader.ReadElementText());
                        this.numberFieldSpecified = true;
                        return true;
                    }

                    break;
                case "SpecialChars":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        this.specialCharsField = reader.ToInt32(reader.ReadElementText());
                        this.specialCharsFieldSpecified = true;
                        return true;
                    }

                    break;
                case "BlockUsernameOccurrence":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        // Boolean elements go through ToBoolean rather than ToInt32, but otherwise
                        // follow the same pattern: value first, then flag.
                        this.blockUsernameOccurrenceField = reader.ToBoolean(reader.ReadElementText());
                        this.blockUsernameOccurrenceFieldSpecified = true;
                        return true;
                    }

                    break;
                case "PolicyConfigurationLocked":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        // A later PolicyConfigurationLocked element overwrites an earlier one, and
                        // the flag stays true.
                        this.policyConfigurationLockedField = reader.ToBoolean(reader.ReadElementText());
                        this.policyConfigurationLockedFieldSpecified = true;
                        return true;
                    }

                    break;
            }

            // Unknown names, and known names in another namespace, end here.
            return false;
        }
    }
}

/*
 * Holds the recording service's capability flags and limits as XML attributes, plus any
 * unrecognised child elements and attributes, and converts them to and from XML through the
 * XmlContract hooks. Most scalar values are paired with a Specified flag. ReadXmlAttribute sets
 * that flag whenever it parses the attribute, and WriteXmlAttributes emits the attribute only when
 * the flag is true, so a value set through its property without its flag is not written. String
 * and string-list values have no flag and are handed to the writer on every call. Unknown or
 * namespaced attributes and every child element are appended to AnyAttr and Any while reading, and
 * EndXmlRead passes both arrays to Trim once reading ends.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording
{
    /// <summary>
    /// The same namespace string is returned by XmlTypeNamespace; this attribute serves
    /// System.Xml.Serialization, while the override serves the XmlContract read and write hooks.
    /// </summary>
    [XmlType(Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class Capabilities : XmlContract
    {
        /// <summary>
        /// Collects every child element during reading, since ReadXmlElement appends each one here;
        /// WriteXmlContent writes it back as the only element content.
        /// </summary>
        private XmlElement[] anyField;

        /// <summary>
        /// Each value and Specified pair records the value and whether it was present, because a
        /// bool on its own cannot tell an absent attribute from false.
        /// </summary>
        private bool dynamicRecordingsField;
        private bool dynamicRecordingsFieldSpecified;

        /// <summary>
        /// Same value and flag pattern as DynamicRecordings, read with ToBoolean.
        /// </summary>
        private bool dynamicTracksField;
        private bool dynamicTracksFieldSpecified;

        /// <summary>
        /// No Specified flag: an absent attribute leaves this null, and WriteXmlAttributes passes
        /// it to JoinList on every call.
        /// </summary>
        private string[] encodingField;

        /// <summary>
        /// Parsed with ToSingle on read and converted back with ToXml on write, only when its flag
        /// is set.
        /// </summary>
        private float maxRateField;
        private bool maxRateFieldSpecified;

        /// <summary>
        /// Float limit with the same flag handling as MaxRate.
        /// </summary>
        private float maxTotalRateField;
        private bool maxTotalRateFieldSpecified;

        /// <summary>
        /// Stored as a float like the two rate limits, so reading uses ToSingle rather than the
        /// ToInt32 used for MaxRecordingJobs.
        /// </summary>
        private float maxRecordingsField;
        private bool maxRecordingsFieldSpecified;

        /// <summary>
        /// Whole-number limit parsed with ToInt32 and gated by its own flag on write.
        /// </summary>
        private int maxRecordingJobsField;
        private bool maxRecordingJobsFieldSpecified;

        /// <summary>
        /// Bool capability named Options, with the usual Specified flag.
        /// </summary>
        private bool optionsField;
        private bool optionsFieldSpecified;

        private bool metadataRecordingField;
        private bool metadataRecordingFieldSpecified;

        /// <summary>
        /// String list with no flag, handled the same way as the encoding list.
        /// </summary>
        private string[] supportedExportFileFormatsField;

        private bool eventRecordingField;
        private bool eventRecordingFieldSpecified;

        /// <summary>
        /// Kept as the raw duration text; neither reading nor writing parses or checks it, and it
        /// has no Specified flag.
        /// </summary>
        private string beforeEventLimitField;

        private string afterEventLimitField;

        private string[] supportedTargetFormatsField;

        /// <summary>
        /// Whole-number limit parsed with ToInt32, written only when its flag is set.
        /// </summary>
        private int encryptionEntryLimitField;
        private bool encryptionEntryLimitFieldSpecified;

        /// <summary>
        /// String list with no flag, written through JoinList and read through SplitList.
        /// </summary>
        private string[] supportedEncryptionModesField;

        private bool overrideSegmentDurationField;
        private bool overrideSegmentDurationFieldSpecified;

        /// <summary>
        /// Each bool from here on follows the same value and flag pattern as DynamicRecordings.
        /// </summary>
        private bool asymmetricEncryptionSupportedField;
        private bool asymmetricEncryptionSupportedFieldSpecified;

        private bool scheduledRecordingField;
        private bool scheduledRecordingFieldSpecified;

        private bool onboardStorageField;
        private bool onboardStorageFieldSpecified;

        private bool segmentExportField;
        private bool segmentExportFieldSpecified;

        /// <summary>
        /// Receives every attribute that ReadXmlAttribute does not match, including known names
        /// that carry a namespace; WriteXmlAttributes writes these last.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        /// <summary>
        /// Leaves every Specified flag false and every reference null, so a fresh instance writes
        /// none of the flagged attributes.
        /// </summary>
        public Capabilities()
        {
        }
        /// <summary>
        /// Setting this replaces the array that ReadXmlElement appends to; all element content
        /// written back comes from here.
        /// </summary>
        [XmlAnyElement(Order=0)]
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
        /// <summary>
        /// Setting this does not set DynamicRecordingsSpecified, and WriteXmlAttributes skips the
        /// attribute until that flag is true.
        /// </summary>
        [XmlAttribute]
        public bool DynamicRecordings
        {
            get
            {
                return this.dynamicRecordingsField;
            }
            set
            {
                this.dynamicRecordingsField = value;
            }
        }
        /// <summary>
        /// ReadXmlAttribute sets this to true when the attribute is read; code that builds an
        /// instance must set it itself for the value to be written.
        /// </summary>
        [XmlIgnore]
        public bool DynamicRecordingsSpecified
        {
            get
            {
                return this.dynamicRecordingsFieldSpecified;
            }
            set
            {
                this.dynamicRecordingsFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public bool DynamicTracks
        {
            get
            {
                return this.dynamicTracksField;
            }
            set
            {
                this.dynamicTracksField = value;
            }
        }
        [XmlIgnore]
        public bool DynamicTracksSpecified
        {
            get
            {
                return this.dynamicTracksFieldSpecified;
            }
            set
            {
                this.dynamicTracksFieldSpecified = value;
            }
        }
        /// <summary>
        /// Written through JoinList and read through SplitList, so the whole array maps to one
        /// attribute holding a list of values.
        /// </summary>
        [XmlAttribute]
        public string[] Encoding
        {
            get
            {
                return this.encodingField;
            }
            set
            {
                this.encodingField = value;
            }
        }
        /// <summary>
        /// Example: MaxRate="25.5" is read with ToSingle into 25.5f and sets MaxRateSpecified, so
        /// the next write emits MaxRate again.
        /// </summary>
        [XmlAttribute]
        public float MaxRate
        {
            get
            {
                return this.maxRateField;
            }
            set
            {
                this.maxRateField = value;
            }
        }
        /// <summary>
        /// Without this flag set to true, MaxRate is left out of the written attributes even when
        /// it is nonzero.
        /// </summary>
        [XmlIgnore]
        public bool MaxRateSpecified
        {
            get
            {
                return this.maxRateFieldSpecified;
            }
            set
            {
                this.maxRateFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public float MaxTotalRate
        {
            get
            {
                return this.maxTotalRateField;
            }
            set
            {
                this.maxTotalRateField = value;
            }
        }
        [XmlIgnore]
        public bool MaxTotalRateSpecified
        {
            get
            {
                return this.maxTotalRateFieldSpecified;
            }
            set
            {
                this.maxTotalRateFieldSpecified = value;
            }
        }
        /// <summary>
        /// Typed as float, so a caller comparing it with a whole count such as MaxRecordingJobs has
        /// to convert it.
        /// </summary>
        [XmlAttribute]
        public float MaxRecordings
        {
            get
            {
                return this.maxRecordingsField;
            }
            set
            {
                this.maxRecordingsField = value;
            }
        }
        [XmlIgnore]
        public bool MaxRecordingsSpecified
        {
            get
            {
                return this.maxRecordingsFieldSpecified;
            }
            set
            {
                this.maxRecordingsFieldSpecified = value;
            }
        }
        /// <summary>
        /// Int counterpart to MaxRecordings, parsed with ToInt32.
        /// </summary>
        [XmlAttribute]
        public int MaxRecordingJobs
        {
            get
            {
                return this.maxRecordingJobsField;
            }
            set
            {
                this.maxRecordingJobsField = value;
            }
        }
        [XmlIgnore]
        public bool MaxRecordingJobsSpecified
        {
            get
            {
                return this.maxRecordingJobsFieldSpecified;
            }
            set
            {
                this.maxRecordingJobsFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public bool Options
        {
            get
            {
                return this.optionsField;
            }
            set
            {
                this.optionsField = value;
            }
        }
        [XmlIgnore]
        public bool OptionsSpecified
        {
            get
            {
                return this.optionsFieldSpecified;
            }
            set
            {
                this.optionsFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public bool MetadataRecording
        {
            get
            {
                return this.metadataRecordingField;
            }
            set
            {
                this.metadataRecordingField = value;
            }
        }
        [XmlIgnore]
        public bool MetadataRecordingSpecified
        {
            get
            {
                return this.metadataRecordingFieldSpecified;
            }
            set
            {
                this.metadataRecordingFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string[] SupportedExportFileFormats
        {
            get
            {
                return this.supportedExportFileFormatsField;
            }
            set
            {
                this.supportedExportFileFormatsField = value;
            }
        }
        [XmlAttribute]
        public bool EventRecording
        {
            get
            {
                return this.eventRecordingField;
            }
            set
            {
                this.eventRecordingField = value;
            }
        }
        [XmlIgnore]
        public bool EventRecordingSpecified
        {
            get
            {
                return this.eventRecordingFieldSpecified;
            }
            set
            {
                this.eventRecordingFieldSpecified = value;
            }
        }
        /// <summary>
        /// DataType duration tells XmlSerializer the text is an xs:duration; the custom read and
        /// write paths copy the string unchanged.
        /// </summary>
        [XmlAttribute(DataType="duration")]
        public string BeforeEventLimit
        {
            get
            {
                return this.beforeEventLimitField;
            }
            set
            {
                this.beforeEventLimitField = value;
            }
        }
        /// <summary>
        /// Same raw duration handling as BeforeEventLimit, with no Specified flag.
        /// </summary>
        [XmlAttribute(DataType="duration")]
        public string AfterEventLimit
        {
            get
            {
                return this.afterEventLimitField;
            }
            set
            {
                this.afterEventLimitField = value;
            }
        }
        [XmlAttribute]
        public string[] SupportedTargetFormats
        {
            get
            {
                return this.supportedTargetFormatsField;
            }
            set
            {
                this.supportedTargetFormatsField = value;
            }
        }
        /// <summary>
        /// Written only when EncryptionEntryLimitSpecified is true.
        /// </summary>
        [XmlAttribute]
        public int EncryptionEntryLimit
        {
            get
            {
                return this.encryptionEntryLimitField;
            }
            set
            {
                this.encryptionEntryLimitField = value;
            }
        }
        [XmlIgnore]
        public bool EncryptionEntryLimitSpecified
        {
            get
            {
                return this.encryptionEntryLimitFieldSpecified;
            }
            set
            {
                this.encryptionEntryLimitFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public string[] SupportedEncryptionModes
        {
            get
            {
                return this.supportedEncryptionModesField;
            }
            set
            {
                this.supportedEncryptionModesField = value;
            }
        }
        [XmlAttribute]
        public bool OverrideSegmentDuration
        {
            get
            {
                return this.overrideSegmentDurationField;
            }
            set
            {
                this.overrideSegmentDurationField = value;
            }
        }
        [XmlIgnore]
        public bool OverrideSegmentDurationSpecified
        {
            get
            {
                return this.overrideSegmentDurationFieldSpecified;
            }
            set
            {
                this.overrideSegmentDurationFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public bool AsymmetricEncryptionSupported
        {
            get
            {
                return this.asymmetricEncryptionSupportedField;
            }
            set
            {
                this.asymmetricEncryptionSupportedField = value;
            }
        }
        [XmlIgnore]
        public bool AsymmetricEncryptionSupportedSpecified
        {
            get
            {
                return this.asymmetricEncryptionSupportedFieldSpecified;
            }
            set
            {
                this.asymmetricEncryptionSupportedFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public bool ScheduledRecording
        {
            get
            {
                return this.scheduledRecordingField;
            }
            set
            {
                this.scheduledRecordingField = value;
            }
        }
        [XmlIgnore]
        public bool ScheduledRecordingSpecified
        {
            get
            {
                return this.scheduledRecordingFieldSpecified;
            }
            set
            {
                this.scheduledRecordingFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public bool OnboardStorage
        {
            get
            {
                return this.onboardStorageField;
            }
            set
            {
                this.onboardStorageField = value;
            }
        }
        [XmlIgnore]
        public bool OnboardStorageSpecified
        {
            get
            {
                return this.onboardStorageFieldSpecified;
            }
            set
            {
                this.onboardStorageFieldSpecified = value;
            }
        }
        [XmlAttribute]
        public bool SegmentExport
        {
            get
            {
                return this.segmentExportField;
            }
            set
            {
                this.segmentExportField = value;
            }
        }
        [XmlIgnore]
        public bool SegmentExportSpecified
        {
            get
            {
                return this.segmentExportFieldSpecified;
            }
            set
            {
                this.segmentExportFieldSpecified = value;
            }
        }
        /// <summary>
        /// In the custom read path this array is filled from the fall-through at the end of
        /// ReadXmlAttribute.
        /// </summary>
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
        /// Type name and namespace reported to the XmlContract base; they repeat the values in the
        /// XmlType attribute on the class.
        /// </summary>
        protected override string XmlTypeName => "Capabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/recording/wsdl";

        /// <summary>
        /// Emits attributes in declaration order, each with a null namespace that matches the
        /// empty-namespace test in ReadXmlAttribute. Flagged values appear only when their
        /// Specified flag is true, while strings and lists are handed to the writer
        /// unconditionally.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.dynamicRecordingsFieldSpecified)
            {
                // ToXml turns the bool into its XML text before it is written.
                writer.WriteAttributeString(null, "DynamicRecordings", writer.ToXml(this.dynamicRecordingsField));
            }
            if (this.dynamicTracksFieldSpecified)
            {
                writer.WriteAttributeString(null, "DynamicTracks", writer.ToXml(this.dynamicTracksField));
            }
            // No Specified check here: the array always goes to JoinList and WriteAttributeString,
            // so those two decide what a null array produces.
            writer.WriteAttributeString(null, "Encoding", writer.JoinList(this.encodingField));
            if (this.maxRateFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxRate", writer.ToXml(this.maxRateField));
            }
            if (this.maxTotalRateFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxTotalRate", writer.ToXml(this.maxTotalRateField));
            }
            if (this.maxRecordingsFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxRecordings", writer.ToXml(this.maxRecordingsField));
            }
            if (this.maxRecordingJobsFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxRecordingJobs", writer.ToXml(this.maxRecordingJobsField));
            }
            if (this.optionsFieldSpecified)
            {
                writer.WriteAttributeString(null, "Options", writer.ToXml(this.optionsField));
            }
            if (this.metadataRecordingFieldSpecified)
            {
                writer.WriteAttributeString(null, "MetadataRecording", writer.ToXml(this.metadataRecordingField));
            }
            // Unconditional list write, like Encoding.
            writer.WriteAttributeString(null, "SupportedExportFileFormats", writer.JoinList(this.supportedExportFileFormatsField));
            if (this.eventRecordingFieldSpecified)
            {
                writer.WriteAttributeString(null, "EventRecording", writer.ToXml(this.eventRecordingField));
            }
            // Both duration strings are written exactly as stored, with no conversion and no flag
            // check.
            writer.WriteAttributeString(null, "BeforeEventLimit", this.beforeEventLimitField);
            writer.WriteAttributeString(null, "AfterEventLimit", this.afterEventLimitField);
            // Unconditional list write, like Encoding.
            writer.WriteAttributeString(null, "SupportedTargetFormats", writer.JoinList(this.supportedTargetFormatsField));
            if (this.encryptionEntryLimitFieldSpecified)
            {
                writer.WriteAttributeString(null, "EncryptionEntryLimit", writer.ToXml(this.encryptionEntryLimitField));
            }
            // Unconditional list write, like Encoding.
            writer.WriteAttributeString(null, "SupportedEncryptionModes", writer.JoinList(this.supportedEncryptionModesField));
            if (this.overrideSegmentDurationFieldSpecified)
            {
                writer.WriteAttributeString(null, "OverrideSegmentDuration", writer.ToXml(this.overrideSegmentDurationField));
            }
            if (this.asymmetricEncryptionSupportedFieldSpecified)
            {
                writer.WriteAttributeString(null, "AsymmetricEncryptionSupported", writer.ToXml(this.asymmetricEncryptionSupportedField));
            }
            if (this.scheduledRecordingFieldSpecified)
            {
                writer.WriteAttributeString(null, "ScheduledRecording", writer.ToXml(this.scheduledRecordingField));
            }
            if (this.onboardStorageFieldSpecified)
            {
                writer.WriteAttributeString(null, "OnboardStorage", writer.ToXml(this.onboardStorageField));
            }
            if (this.segmentExportFieldSpecified)
            {
                writer.WriteAttributeString(null, "SegmentExport", writer.ToXml(this.segmentExportField));
            }
            // Extra attributes gathered during reading go out last, after all the named ones.
            writer.WriteAnyAttributes(anyAttrField);
        }
        /// <summary>
        /// Named capabilities are all attributes, so the element content is only the Any array.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }
        /// <summary>
        /// Called once per attribute. A name matches only when it has no namespace, and a matched
        /// case stores the value, sets the Specified flag where one exists and returns true. A
        /// repeated attribute overwrites the earlier value.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
            case "DynamicRecordings":
                // An attribute with this local name but a namespace fails this test, breaks out of
                // the switch and ends up in AnyAttr.
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.dynamicRecordingsField = reader.ToBoolean(reader.AttributeValue);
                    dynamicRecordingsFieldSpecified = true;
                    return true;
                }
                break;
            case "DynamicTracks":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.dynamicTracksField = reader.ToBoolean(reader.AttributeValue);
                    dynamicTracksFieldSpecified = true;
                    return true;
                }
                break;
            case "Encoding":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    // SplitList replaces any earlier array; with no flag, presence shows only as a
                    // non-null array.
                    this.encodingField = reader.SplitList(reader.AttributeValue);
                    return true;
                }
                break;
            case "MaxRate":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.maxRateField = reader.ToSingle(reader.AttributeValue);
                    maxRateFieldSpecified = true;
                    return true;
                }
                break;
            case "MaxTotalRate":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.maxTotalRateField = reader.ToSingle(reader.AttributeValue);
                    maxTotalRateFieldSpecified = true;
                    return true;
                }
                break;
            case "MaxRecordings":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    // Parsed as a float, unlike MaxRecordingJobs below, which uses ToInt32.
                    this.maxRecordingsField = reader.ToSingle(reader.AttributeValue);
                    maxRecordingsFieldSpecified = true;
                    return true;
                }
                break;
            case "MaxRecordingJobs":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    // ToInt32 reads the job limit as a whole number before the flag is set.
                    this.maxRecordingJobsField = reader.ToInt32(reader.AttributeValue);
                    maxRecordingJobsFieldSpecified = true;
                    return true;
                }
                break;
            case "Options":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.optionsField = reader.ToBoolean(reader.AttributeValue);
                    optionsFieldSpecified = true;
                    return true;
                }
                break;
            case "MetadataRecording":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.metadataRecordingField = reader.ToBoolean(reader.AttributeValue);
                    metadataRecordingFieldSpecified = true;
                    return true;
                }
                break;
            case "SupportedExportFileFormats":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.supportedExportFileFormatsField = reader.SplitList(reader.AttributeValue);
                    return true;
                }
                break;
            case "EventRecording":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.eventRecordingField = reader.ToBoolean(reader.AttributeValue);
                    eventRecordingFieldSpecified = true;
                    return true;
                }
                break;
            case "BeforeEventLimit":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    // Taken as raw text; no duration parsing happens here.
                    this.beforeEventLimitField = reader.AttributeValue;
                    return true;
                }
                break;
            case "AfterEventLimit":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.afterEventLimitField = reader.AttributeValue;
                    return true;
                }
                break;
            case "SupportedTargetFormats":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.supportedTargetFormatsField = reader.SplitList(reader.AttributeValue);
                    return true;
                }
                break;
            case "EncryptionEntryLimit":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    // Parsed with ToInt32, and the flag is set only after the value is stored.
                    this.encryptionEntryLimitField = reader.ToInt32(reader.AttributeValue);
                    encryptionEntryLimitFieldSpecified = true;
                    return true;
                }
                break;
            case "SupportedEncryptionModes":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.supportedEncryptionModesField = reader.SplitList(reader.AttributeValue);
                    return true;
                }
                break;
            case "OverrideSegmentDuration":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.overrideSegmentDurationField = reader.ToBoolean(reader.AttributeValue);
                    overrideSegmentDurationFieldSpecified = true;
                    return true;
                }
                break;
            case "AsymmetricEncryptionSupported":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.asymmetricEncryptionSupportedField = reader.ToBoolean(reader.AttributeValue);
                    asymmetricEncryptionSupportedFieldSpecified = true;
                    return true;
                }
                break;
            case "ScheduledRecording":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.scheduledRecordingField = reader.ToBoolean(reader.AttributeValue);
                    scheduledRecordingFieldSpecified = true;
                    return true;
                }
                break;
            case "OnboardStorage":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.onboardStorageField = reader.ToBoolean(reader.AttributeValue);
                    onboardStorageFieldSpecified = true;
                    return true;
                }
                break;
            case "SegmentExport":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.segmentExportField = reader.ToBoolean(reader.AttributeValue);
                    segmentExportFieldSpecified = true;
                    return true;
                }
                break;
            }
            // Fall-through for unknown names and namespaced known names: the attribute is appended
            // to anyAttrField, so this method returns true for every attribute.
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Every child element is appended to anyField whatever its name or namespace, so this
            // method never reports an element as unhandled.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }
        /// <summary>
        /// Runs after reading ends, once Append has finished growing both arrays; each is passed by
        /// ref, so Trim may replace the array.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
}

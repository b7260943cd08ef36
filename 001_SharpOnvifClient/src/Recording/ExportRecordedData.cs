/*
 * Models the export call of the recording service and its reply. The request sends a time window,
 * search scope, file format and storage destination; the reply carries an operation token, the
 * produced file names and an open extension. Each type writes its elements in a fixed sequence
 * through IXmlWriter and reads them back one child at a time through ReadXmlElement, matching
 * local name plus the recording wsdl namespace. The optional DateTime bounds use separate
 * Specified flags because a DateTime cannot be null. Repeated and wildcard children are gathered
 * with Append during the read and passed to Trim in EndXmlRead.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Recording
{
    #region ExportRecordedData: requests & responses

    [XmlRootAttribute("ExportRecordedData", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class ExportRecordedDataRequest : XmlContract
    {
        private DateTime startPointField;
        /// <summary>
        /// Decides whether StartPoint is written at all, since the DateTime value alone cannot
        /// signal absence.
        /// </summary>
        private bool startPointFieldSpecified;
        private DateTime endPointField;
        private bool endPointFieldSpecified;
        private SearchScope searchScopeField;
        private String fileFormatField;
        private StorageReferencePath storageDestinationField;

        [XmlElementAttribute(Order = 0)]
        public DateTime StartPoint
        {
            get { return this.startPointField; }
            set { this.startPointField = value; }
        }

        /// <summary>
        /// Marked XmlIgnore so it is not itself an element; it only gates StartPoint. Assigning
        /// StartPoint does not set it, so after the parameterless constructor a caller must set
        /// both, or the bound is dropped on write.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool StartPointSpecified
        {
            get { return this.startPointFieldSpecified; }
            set { this.startPointFieldSpecified = value; }
        }

        [XmlElementAttribute(Order = 1)]
        public DateTime EndPoint
        {
            get { return this.endPointField; }
            set { this.endPointField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool EndPointSpecified
        {
            get { return this.endPointFieldSpecified; }
            set { this.endPointFieldSpecified = value; }
        }

        [XmlElementAttribute(Order = 2)]
        public SearchScope SearchScope
        {
            get { return this.searchScopeField; }
            set { this.searchScopeField = value; }
        }

        [XmlElementAttribute(Order = 3)]
        public String FileFormat
        {
            get { return this.fileFormatField; }
            set { this.fileFormatField = value; }
        }

        [XmlElementAttribute(Order = 4)]
        public StorageReferencePath StorageDestination
        {
            get { return this.storageDestinationField; }
            set { this.storageDestinationField = value; }
        }

        /// <summary>
        /// Both Specified flags start false here, so neither time bound is written until they are
        /// set.
        /// </summary>
        public ExportRecordedDataRequest() { }

        /// <summary>
        /// Marks both bounds as specified. A call that needs only one bound has to use the
        /// parameterless constructor and set the properties and flags itself.
        /// </summary>
        public ExportRecordedDataRequest(DateTime startPoint, DateTime endPoint, SearchScope searchScope, string fileFormat, StorageReferencePath storageDestination)
        {
            this.startPointField = startPoint;
            this.startPointFieldSpecified = true;
            this.endPointField = endPoint;
            this.endPointFieldSpecified = true;
            this.searchScopeField = searchScope;
            this.fileFormatField = fileFormat;
            this.storageDestinationField = storageDestination;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Example: with StartPointSpecified true and EndPointSpecified false, StartPoint is
            // written, EndPoint is skipped, and writing continues with SearchScope.
            if (this.startPointFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "StartPoint", writer.ToXml(this.startPointField));
            }
            if (this.endPointFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "EndPoint", writer.ToXml(this.endPointField));
            }
            // SearchScope and StorageDestination go through WriteElement with the schema namespace
            // and type name, unlike the plain strings. They come after the time bounds whether or
            // not those were written.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "SearchScope", this.searchScopeField, "http://www.onvif.org/ver10/schema", "SearchScope");
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "FileFormat", this.fileFormatField);
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "StorageDestination", this.storageDestinationField, "http://www.onvif.org/ver10/schema", "StorageReferencePath");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "StartPoint":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        // Sets the flag together with the value, so a parsed bound is written back
                        // out if the object is serialized again.
                        this.startPointField = reader.ToDateTime(reader.ReadElementText());
                        this.startPointFieldSpecified = true;
                        return true;
                    }
                    break;
                case "EndPoint":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.endPointField = reader.ToDateTime(reader.ReadElementText());
                        this.endPointFieldSpecified = true;
                        return true;
                    }
                    break;
                case "SearchScope":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        // ReadElementObject is given a factory for a new SearchScope, and its
                        // result replaces any earlier value.
                        this.searchScopeField = reader.ReadElementObject(() => new SearchScope());
                        return true;
                    }
                    break;
                case "FileFormat":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.fileFormatField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "StorageDestination":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.storageDestinationField = reader.ReadElementObject(() => new StorageReferencePath());
                        return true;
                    }
                    break;
            }
            // Names outside the five handled ones, or handled names in another namespace, return
            // false.
            return false;
        }
    }

    [XmlRootAttribute("ExportRecordedDataResponse", Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class ExportRecordedDataResponse : XmlContract
    {
        /// <summary>
        /// Matches the OperationToken element that GetExportRecordedDataStateRequest carries.
        /// </summary>
        private String operationTokenField;
        private String[] fileNamesField;
        private ExportRecordedDataResponseExtension extensionField;

        [XmlElementAttribute(Order = 0)]
        public String OperationToken
        {
            get { return this.operationTokenField; }
            set { this.operationTokenField = value; }
        }

        [XmlElementAttribute("FileNames", Order = 1)]
        public String[] FileNames
        {
            get { return this.fileNamesField; }
            set { this.fileNamesField = value; }
        }

        [XmlElementAttribute(Order = 2)]
        public ExportRecordedDataResponseExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        public ExportRecordedDataResponse() { }

        public ExportRecordedDataResponse(String operationToken, String[] fileNames, ExportRecordedDataResponseExtension extension)
        {
            this.operationTokenField = operationToken;
            this.fileNamesField = fileNames;
            this.extensionField = extension;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "OperationToken", this.operationTokenField);
            // A null array writes no FileNames at all. Otherwise each entry becomes its own
            // FileNames sibling with no wrapper, so {"a", "b"} yields two FileNames elements.
            if (null != this.fileNamesField)
            {
                foreach (var item in this.fileNamesField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "FileNames", item);
                }
            }
            // Unlike the schema-typed elements in the request, Extension is written with a null
            // type namespace and name.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "Extension", this.extensionField, null, null);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "OperationToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.operationTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "FileNames":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        // Each repeated FileNames element goes through Append on the same field,
                        // so several siblings build up one array instead of replacing it.
                        reader.Append(ref this.fileNamesField, reader.ReadElementText());
                        return true;
                    }
                    break;
                case "Extension":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
                    {
                        this.extensionField = reader.ReadElementObject(() => new ExportRecordedDataResponseExtension());
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Runs Trim on the array that Append built during ReadXmlElement.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.fileNamesField);
        }
    }

    /// <summary>
    /// Holds child elements of any name as raw XmlElement nodes; it has no named members to match.
    /// </summary>
    public class ExportRecordedDataResponseExtension : XmlContract
    {
        private XmlElement[] anyField;

        [XmlAnyElementAttribute(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Accepts every child without checking its name or namespace and always returns true, so
        /// nothing inside an Extension is left unconsumed.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
    #endregion
}

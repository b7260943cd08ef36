/*
 * Defines the XML data contracts for the deviceIO namespace: relay output options, serial port
 * entries and their settings and options, and the serial send-and-receive command. Each class
 * keeps its values in private fields behind plain properties and overrides XmlContract hooks.
 * WriteXmlAttributes writes the attributes and WriteXmlContent then writes child elements in
 * schema order. ReadXmlAttribute and ReadXmlElement take one attribute or child at a time, chosen
 * by local name and namespace, and EndXmlRead runs when the element is finished. Repeated items
 * are collected with reader.Append and passed to reader.Trim in EndXmlRead, and unrecognised
 * attributes and elements are kept in Any and AnyAttr arrays so they can be written back. Nested
 * contracts are read through ReadElementObject with a factory and written through WriteElement.
 */
namespace SharpOnvifClient.DeviceIO {
    
    [System.Xml.Serialization.XmlType(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class RelayOutputOptions : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// Filled with one entry per Mode child during reading, and written back as one Mode
        /// element per entry in array order.
        /// </summary>
        private SharpOnvifCommon.Onvif.RelayMode[] modeField;
        
        /// <summary>
        /// Carried as a single DelayTimes element whose text is a list, not as repeated elements;
        /// see WriteXmlContent and ReadXmlElement for the join and the split.
        /// </summary>
        private float[] delayTimesField;
        
        /// <summary>
        /// Paired with discreteFieldSpecified, because Discrete is an optional element and a bool
        /// alone cannot show absence; false here means either absent or explicitly false until the
        /// flag is checked.
        /// </summary>
        private bool discreteField;
        
        /// <summary>
        /// The reader sets this to true whenever a Discrete element is read, and the writer emits
        /// Discrete only when it is true, so setting Discrete alone never puts it in the output.
        /// </summary>
        private bool discreteFieldSpecified;
        
        private RelayOutputOptionsExtension extensionField;
        
        private string tokenField;
        
        /// <summary>
        /// Collects every attribute that ReadXmlAttribute does not claim, including a token
        /// attribute that carries a namespace, so WriteXmlAttributes can write them back.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElement("Mode", Order=0)]
        public SharpOnvifCommon.Onvif.RelayMode[] Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=1)]
        public float[] DelayTimes {
            get {
                return this.delayTimesField;
            }
            set {
                this.delayTimesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=2)]
        public bool Discrete {
            get {
                return this.discreteField;
            }
            set {
                this.discreteField = value;
            }
        }
        
        /// <summary>
        /// Marked XmlIgnore so the flag never becomes an attribute or element itself; callers must
        /// set it to true alongside Discrete for the value to be serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool DiscreteSpecified {
            get {
                return this.discreteFieldSpecified;
            }
            set {
                this.discreteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=3)]
        public RelayOutputOptionsExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName {
            get {
                return "RelayOutputOptions";
            }
        }

        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/deviceIO/wsdl";
            }
        }

        /// <summary>
        /// token is written with a null namespace, matching the reader, which accepts token only
        /// when the attribute has no namespace; collected unknown attributes follow it.
        /// </summary>
        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteAttributeString(null, "token", this.tokenField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Children are written in the schema order Mode, DelayTimes, Discrete, Extension. The
        /// reader matches by name and does not check order, so only the writer keeps the sequence.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // A null modeField writes no Mode element, and an empty array writes none either, so
            // after a round trip the two cases look the same.
            if (this.modeField != null) {
                for (int i = 0; (i < this.modeField.Length); i = (i + 1)) {
                    writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Mode", SharpOnvifCommon.Onvif.EnumXml.ToXml(this.modeField[i]));
                }
            }
            // Example: DelayTimes {0.5, 1, 2} becomes one DelayTimes element. Each float is
            // formatted by writer.ToXml, and writer.JoinList combines the three strings into the
            // element's text. A null array writes no element.
            if (this.delayTimesField != null) {
                writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "DelayTimes", writer.JoinList(System.Array.ConvertAll(this.delayTimesField, (x) => { return writer.ToXml(x); })));
            }
            // Discrete is emitted only when the Specified flag is set, whatever value
            // discreteField holds.
            if (this.discreteFieldSpecified) {
                writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Discrete", writer.ToXml(this.discreteField));
            }
            // Extension is handed to WriteElement together with the type name and namespace that
            // RelayOutputOptionsExtension reports for itself.
            writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/deviceIO/wsdl", "RelayOutputOptionsExtension");
        }

        /// <summary>
        /// Always returns true. The only named attribute is token; anything else, including a token
        /// attribute that carries a namespace, goes into anyAttrField through ReadAnyAttribute.
        /// </summary>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader) {
            switch (reader.LocalName) {
                case "token":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.tokenField = reader.AttributeValue;
                        return true;
                    }
                    break;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Each known child is accepted only in the deviceIO namespace. A matching local name in
        /// another namespace breaks out of the switch and, like an unknown name, makes the method
        /// return false to the caller.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            switch (reader.LocalName) {
                case "Mode":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        // Mode may repeat, so each occurrence is parsed with ParseRelayMode and
                        // appended rather than assigned.
                        reader.Append(ref this.modeField, SharpOnvifCommon.Onvif.EnumXml.ParseRelayMode(reader.ReadElementText()));
                        return true;
                    }
                    break;
                case "DelayTimes":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        // reader.SplitList splits the whole text into list items, and each item is
                        // parsed with ToSingle. The array is replaced outright, so a second
                        // DelayTimes element would discard the values of the first.
                        this.delayTimesField = System.Array.ConvertAll(reader.SplitList(reader.ReadElementText()), (x) => { return reader.ToSingle(x); });
                        return true;
                    }
                    break;
                case "Discrete":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        // Reading the element always marks Discrete as present, so an object that
                        // was read writes Discrete back even when its value is false.
                        this.discreteField = reader.ToBoolean(reader.ReadElementText());
                        this.discreteFieldSpecified = true;
                        return true;
                    }
                    break;
                case "Extension":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        // The factory gives ReadElementObject a fresh RelayOutputOptionsExtension
                        // to fill, and any earlier Extension is replaced.
                        this.extensionField = reader.ReadElementObject(() => new RelayOutputOptionsExtension());
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Only the arrays built through Append are passed to Trim. delayTimesField is assigned
        /// whole by ConvertAll and is not passed here.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.modeField);
            reader.Trim(ref this.anyAttrField);
        }
    }
    
    [System.Xml.Serialization.XmlType(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class RelayOutputOptionsExtension : SharpOnvifCommon.Xml.XmlContract {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElement(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        /// <summary>
        /// This name and namespace are the same pair RelayOutputOptions passes as the last two
        /// arguments when it writes its Extension child.
        /// </summary>
        protected override string XmlTypeName {
            get {
                return "RelayOutputOptionsExtension";
            }
        }

        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/deviceIO/wsdl";
            }
        }

        /// <summary>
        /// Writes back the elements collected by ReadXmlElement, in the order they were appended.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Every child, in any namespace, is taken as an unknown element and appended, so this
        /// method never returns false.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Finishing pass over the only array grown by Append in this class.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }
    
    [System.Xml.Serialization.XmlRoot("SendReceiveSerialCommand", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class SendReceiveSerialCommandRequest : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// Token is a child element here, not an attribute as in the option and configuration
        /// types.
        /// </summary>
        private string tokenField;
        
        private SerialData serialDataField;
        
        /// <summary>
        /// TimeOut and DataLength are kept as raw text. The XmlElement DataType marks them as an
        /// XML duration and an XML integer, but this class never parses or checks them, and text
        /// passes through unchanged in both directions.
        /// </summary>
        private string timeOutField;
        
        private string dataLengthField;
        
        /// <summary>
        /// Read and written as plain text, with no parsing.
        /// </summary>
        private string delimiterField;
        
        [System.Xml.Serialization.XmlElement(Order=0)]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=1)]
        public SerialData SerialData {
            get {
                return this.serialDataField;
            }
            set {
                this.serialDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType="duration", Order=2)]
        public string TimeOut {
            get {
                return this.timeOutField;
            }
            set {
                this.timeOutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType="integer", Order=3)]
        public string DataLength {
            get {
                return this.dataLengthField;
            }
            set {
                this.dataLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=4)]
        public string Delimiter {
            get {
                return this.delimiterField;
            }
            set {
                this.delimiterField = value;
            }
        }

        /// <summary>
        /// Every field starts null; the object is then filled one field at a time, as the reader
        /// does child by child.
        /// </summary>
        public SendReceiveSerialCommandRequest() {
        }

        /// <summary>
        /// Stores the five values exactly as given, without validation.
        /// </summary>
        public SendReceiveSerialCommandRequest(string token, SerialData serialData, string timeOut, string dataLength, string delimiter) {
            this.tokenField = token;
            this.serialDataField = serialData;
            this.timeOutField = timeOut;
            this.dataLengthField = dataLength;
            this.delimiterField = delimiter;
        }

        /// <summary>
        /// All five children are written unconditionally, in the schema order Token, SerialData,
        /// TimeOut, DataLength, Delimiter. Whether a null value still yields an element depends on
        /// WriteElementString and WriteElement.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Token", this.tokenField);
            writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "SerialData", this.serialDataField, "http://www.onvif.org/ver10/deviceIO/wsdl", "SerialData");
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "TimeOut", this.timeOutField);
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "DataLength", this.dataLengthField);
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Delimiter", this.delimiterField);
        }

        /// <summary>
        /// Reads each child by local name in the deviceIO namespace and overwrites the field if a
        /// name repeats. An unknown child or one in another namespace makes the method return
        /// false. Text fields are stored exactly as read.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            switch (reader.LocalName) {
                case "Token":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        this.tokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "SerialData":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        // SerialData is read as a nested contract, so SerialData itself decides
                        // between the Binary and String choices.
                        this.serialDataField = reader.ReadElementObject(() => new SerialData());
                        return true;
                    }
                    break;
                case "TimeOut":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        this.timeOutField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "DataLength":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        this.dataLengthField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Delimiter":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        this.delimiterField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlRoot("SendReceiveSerialCommandResponse", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class SendReceiveSerialCommandResponse : SharpOnvifCommon.Xml.XmlContract {
        
        private SerialData serialDataField;
        
        [System.Xml.Serialization.XmlElement(Order=0)]
        public SerialData SerialData {
            get {
                return this.serialDataField;
            }
            set {
                this.serialDataField = value;
            }
        }

        public SendReceiveSerialCommandResponse() {
        }

        public SendReceiveSerialCommandResponse(SerialData serialData) {
            this.serialDataField = serialData;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "SerialData", this.serialDataField, "http://www.onvif.org/ver10/deviceIO/wsdl", "SerialData");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // Only SerialData in the deviceIO namespace is accepted; any other child returns
            // false.
            if (reader.LocalName == "SerialData" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl") {
                this.serialDataField = reader.ReadElementObject(() => new SerialData());
                return true;
            }
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlType(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class SerialData : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// Typed as object because of the choice. Only byte[] and string are written, so an Item of
        /// any other type, or null, produces no child element.
        /// </summary>
        private object itemField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <summary>
        /// The two XmlElement attributes map each allowed runtime type of Item to its element name.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Binary", typeof(byte[]), Order=0)]
        [System.Xml.Serialization.XmlElement("String", typeof(string), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName {
            get {
                return "SerialData";
            }
        }

        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/deviceIO/wsdl";
            }
        }

        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// byte[] is tested first and each branch returns, so at most one child is written.
        /// Example: Item = new byte[] {1, 2} writes a Binary element whose text comes from
        /// writer.ToXml(byte[]). Item = "abc" writes a String element containing abc.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            if (this.itemField is byte[]) {
                writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Binary", writer.ToXml((byte[])this.itemField));
                return;
            }
            if (this.itemField is string) {
                writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "String", ((string)(this.itemField)));
                return;
            }
        }

        /// <summary>
        /// SerialData names no attributes, so every attribute goes to anyAttrField and the method
        /// always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Binary and String assign the same field, so if both appear the later one wins and Item's
        /// runtime type changes to match it.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            switch (reader.LocalName) {
                case "Binary":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        // reader.ToByteArray turns Binary text into bytes, while String text below
                        // is kept as read.
                        this.itemField = reader.ToByteArray(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "String":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        this.itemField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Only anyAttrField is built by Append here; itemField is assigned whole.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.anyAttrField);
        }
    }
    
    [System.Xml.Serialization.XmlType(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class SerialPort : SharpOnvifCommon.Onvif.DeviceEntity {
        
        private System.Xml.XmlElement[] anyField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlAnyElement(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName {
            get {
                return "SerialPort";
            }
        }

        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/deviceIO/wsdl";
            }
        }

        /// <summary>
        /// Base attributes are written first and the collected unknown ones after, mirroring the
        /// read side, where the base class gets the first chance at each attribute.
        /// </summary>
        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer) {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Base content is written before the Any elements, so base members keep their place ahead
        /// of extension elements.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            base.WriteXmlContent(writer);
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// The base is asked first, and only attributes it does not accept fall into anyAttrField;
        /// the method always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader) {
            if (base.ReadXmlAttribute(reader)) {
                return true;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Same order as for attributes: base children first, and everything else appended to
        /// anyField, so this override never returns false.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            if (base.ReadXmlElement(reader)) {
                return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Runs the base finishing pass before trimming this class's own arrays.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
    
    [System.Xml.Serialization.XmlType(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class SerialPortConfiguration : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// The value-type settings have no Specified flags, so a default 0 or default enum value
        /// cannot be told apart from a missing element, and it is always written.
        /// </summary>
        private int baudRateField;
        
        private ParityBit parityBitField;
        
        private int characterLengthField;
        
        /// <summary>
        /// Stored as a float and read with reader.ToSingle, so stop bit values that are not whole
        /// numbers are accepted.
        /// </summary>
        private float stopBitField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string tokenField;
        
        /// <summary>
        /// type is an enum attribute, written through EnumXml.ToXml and read through
        /// EnumXml.ParseSerialPortType.
        /// </summary>
        private SerialPortType typeField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElement(Order=0)]
        public int BaudRate {
            get {
                return this.baudRateField;
            }
            set {
                this.baudRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=1)]
        public ParityBit ParityBit {
            get {
                return this.parityBitField;
            }
            set {
                this.parityBitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=2)]
        public int CharacterLength {
            get {
                return this.characterLengthField;
            }
            set {
                this.characterLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=3)]
        public float StopBit {
            get {
                return this.stopBitField;
            }
            set {
                this.stopBitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElement(Order=4)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute()]
        public SerialPortType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName {
            get {
                return "SerialPortConfiguration";
            }
        }

        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/deviceIO/wsdl";
            }
        }

        /// <summary>
        /// type is always written, because an enum field has no null or Specified state.
        /// </summary>
        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteAttributeString(null, "token", this.tokenField);
            writer.WriteAttributeString(null, "type", EnumXml.ToXml(this.typeField));
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// All four settings are written unconditionally in schema order, followed by any unknown
        /// elements kept from reading. Example: BaudRate 9600 and CharacterLength 8 become BaudRate
        /// and CharacterLength elements carrying the text writer.ToXml gives for those ints.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "BaudRate", writer.ToXml(this.baudRateField));
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "ParityBit", EnumXml.ToXml(this.parityBitField));
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "CharacterLength", writer.ToXml(this.characterLengthField));
            writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "StopBit", writer.ToXml(this.stopBitField));
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// token and type count only when they have no namespace. Everything else, including
        /// namespaced copies of them, is kept in anyAttrField, so the method always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader) {
            switch (reader.LocalName) {
                case "token":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.tokenField = reader.AttributeValue;
                        return true;
                    }
                    break;
                case "type":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.typeField = EnumXml.ParseSerialPortType(reader.AttributeValue);
                        return true;
                    }
                    break;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Unlike RelayOutputOptions, an unmatched child is not refused: it is appended to anyField
        /// and the method returns true, so a known name in another namespace also ends up in Any.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            switch (reader.LocalName) {
                case "BaudRate":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        this.baudRateField = reader.ToInt32(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "ParityBit":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        // EnumXml.ParseParityBit maps the ParityBit text to the enum, and any
                        // handling of text it does not recognise happens there.
                        this.parityBitField = EnumXml.ParseParityBit(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "CharacterLength":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        this.characterLengthField = reader.ToInt32(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "StopBit":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        this.stopBitField = reader.ToSingle(reader.ReadElementText());
                        return true;
                    }
                    break;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Trims both open-content arrays once all attributes and children have been read.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
    
    [System.Xml.Serialization.XmlType(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class SerialPortConfigurationOptions : SharpOnvifCommon.Xml.XmlContract {
        
        /// <summary>
        /// Each list array stays null until an Items entry of its wrapper is read, because Append
        /// is never called for a wrapper with no Items.
        /// </summary>
        private int[] baudRateListField;
        
        private ParityBit[] parityBitListField;
        
        private int[] characterLengthListField;
        
        private float[] stopBitListField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string tokenField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <summary>
        /// XmlArray names the wrapper element and XmlArrayItem names each entry Items.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Items", IsNullable=false)]
        public int[] BaudRateList {
            get {
                return this.baudRateListField;
            }
            set {
                this.baudRateListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Items", IsNullable=false)]
        public ParityBit[] ParityBitList {
            get {
                return this.parityBitListField;
            }
            set {
                this.parityBitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Items", IsNullable=false)]
        public int[] CharacterLengthList {
            get {
                return this.characterLengthListField;
            }
            set {
                this.characterLengthListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Items", IsNullable=false)]
        public float[] StopBitList {
            get {
                return this.stopBitListField;
            }
            set {
                this.stopBitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElement(Order=4)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName {
            get {
                return "SerialPortConfigurationOptions";
            }
        }

        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/deviceIO/wsdl";
            }
        }

        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteAttributeString(null, "token", this.tokenField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Items namespaces differ by list: BaudRateList, CharacterLengthList and StopBitList write
        /// Items in the ver10/schema namespace, while ParityBitList writes them in the deviceIO
        /// namespace. ReadXmlElement expects the same namespaces, so a change on one side must be
        /// made on the other, or values will no longer be read back.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // A null list writes no wrapper, while an empty non-null array writes an empty
            // wrapper. Example: {9600, 19200} writes BaudRateList with two Items children, in that
            // order.
            if (this.baudRateListField != null) {
                writer.WriteStartElement("http://www.onvif.org/ver10/deviceIO/wsdl", "BaudRateList");
                for (int i = 0; (i < this.baudRateListField.Length); i = (i + 1)) {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Items", writer.ToXml(this.baudRateListField[i]));
                }
                writer.WriteEndElement();
            }
            if (this.parityBitListField != null) {
                writer.WriteStartElement("http://www.onvif.org/ver10/deviceIO/wsdl", "ParityBitList");
                for (int i = 0; (i < this.parityBitListField.Length); i = (i + 1)) {
                    writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Items", EnumXml.ToXml(this.parityBitListField[i]));
                }
                writer.WriteEndElement();
            }
            if (this.characterLengthListField != null) {
                writer.WriteStartElement("http://www.onvif.org/ver10/deviceIO/wsdl", "CharacterLengthList");
                for (int i = 0; (i < this.characterLengthListField.Length); i = (i + 1)) {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Items", writer.ToXml(this.characterLengthListField[i]));
                }
                writer.WriteEndElement();
            }
            if (this.stopBitListField != null) {
                writer.WriteStartElement("http://www.onvif.org/ver10/deviceIO/wsdl", "StopBitList");
                for (int i = 0; (i < this.stopBitListField.Length); i = (i + 1)) {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Items", writer.ToXml(this.stopBitListField[i]));
                }
                writer.WriteEndElement();
            }
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader) {
            switch (reader.LocalName) {
                case "token":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.tokenField = reader.AttributeValue;
                        return true;
                    }
                    break;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Each wrapper is handed to reader.ReadWrappedArray with the Items name and namespace and
        /// a callback that parses one Items text and appends it. Children not matched here are
        /// appended to anyField, so the method always returns true.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            switch (reader.LocalName) {
                case "BaudRateList":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        // Values are appended onto the existing field, so a second BaudRateList
                        // wrapper adds its entries after those of the first instead of replacing
                        // them.
                        reader.ReadWrappedArray("http://www.onvif.org/ver10/schema", "Items", () => {reader.Append(ref this.baudRateListField, reader.ToInt32(reader.ReadElementText()));});
                        return true;
                    }
                    break;
                case "ParityBitList":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        reader.ReadWrappedArray("http://www.onvif.org/ver10/deviceIO/wsdl", "Items", () => {reader.Append(ref this.parityBitListField, EnumXml.ParseParityBit(reader.ReadElementText()));});
                        return true;
                    }
                    break;
                case "CharacterLengthList":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        reader.ReadWrappedArray("http://www.onvif.org/ver10/schema", "Items", () => {reader.Append(ref this.characterLengthListField, reader.ToInt32(reader.ReadElementText()));});
                        return true;
                    }
                    break;
                case "StopBitList":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")) {
                        reader.ReadWrappedArray("http://www.onvif.org/ver10/schema", "Items", () => {reader.Append(ref this.stopBitListField, reader.ToSingle(reader.ReadElementText()));});
                        return true;
                    }
                    break;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Every array in this class is grown with Append, so all six are trimmed once reading
        /// ends.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.baudRateListField);
            reader.Trim(ref this.parityBitListField);
            reader.Trim(ref this.characterLengthListField);
            reader.Trim(ref this.stopBitListField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}

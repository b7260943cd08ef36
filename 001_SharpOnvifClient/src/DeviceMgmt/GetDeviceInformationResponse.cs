/*
 * Carries the five device-description strings of a GetDeviceInformationResponse message and
 * converts them to and from XML through the XmlContract hooks. On writing, WriteXmlContent emits
 * the five fields as text elements in the device WSDL namespace, in a fixed sequence that matches
 * the Order values on the properties. On reading, ReadXmlElement is handed one child element at a
 * time and matches it by both local name and namespace, storing its text in the matching field.
 * The properties and both constructors only get and set the same five backing fields, so values
 * set either way are the ones that get written.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// ファームウェアの情報
    /// </summary>
    [XmlRoot("GetDeviceInformationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDeviceInformationResponse : XmlContract
    {
        /// <summary>
        /// 製造属性
        /// </summary>
        private string manufacturerField;

        /// <summary>
        /// Modelタグ
        /// </summary>
        private string modelField;

        /// <summary>
        /// バージョン番号
        /// </summary>
        private string firmwareVersionField;

        /// <summary>
        /// シリアルナンバー
        /// </summary>
        private string serialNumberField;

        /// <summary>
        /// HardwareIdタグ
        /// </summary>
        private string hardwareIdField;

        /// <summary>
        /// 製造属性
        /// </summary>
        [XmlElement(Order = 0)]
        public string Manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

        /// <summary>
        /// Modelタグ
        /// </summary>
        [XmlElement(Order = 1)]
        public string Model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }

        /// <summary>
        /// バージョン番号
        /// </summary>
        [XmlElement(Order = 2)]
        public string FirmwareVersion
        {
            get
            {
                return this.firmwareVersionField;
            }
            set
            {
                this.firmwareVersionField = value;
            }
        }

        /// <summary>
        /// シリアルナンバー
        /// </summary>
        [XmlElement(Order = 3)]
        public string SerialNumber
        {
            get
            {
                return this.serialNumberField;
            }
            set
            {
                this.serialNumberField = value;
            }
        }

        /// <summary>
        /// HardwareIdタグ
        /// </summary>
        [XmlElement(Order = 4)]
        public string HardwareId
        {
            get
            {
                return this.hardwareIdField;
            }
            set
            {
                this.hardwareIdField = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetDeviceInformationResponse()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="manufacturer">製造属性</param>
        /// <param name="model">Modelタグ</param>
        /// <param name="firmwareVersion">バージョン番号</param>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="hardwareId">HardwareIdタグ</param>
        public GetDeviceInformationResponse(string manufacturer, string model, string firmwareVersion, string serialNumber, string hardwareId)
        {
            // Assigns straight to the backing fields with no validation or trimming, so a null
            // argument stays null.
            this.manufacturerField = manufacturer;
            this.modelField = model;
            this.firmwareVersionField = firmwareVersion;
            this.serialNumberField = serialNumber;
            this.hardwareIdField = hardwareId;
        }

        /// <summary>
        /// Writes Manufacturer, Model, FirmwareVersion, SerialNumber and HardwareId in that order,
        /// the same sequence as the Order 0 to 4 attributes, so reordering these calls changes the
        /// element order in the output. Each field is passed as it stands, so a field left unset is
        /// handed to WriteElementString as null.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Manufacturer", this.manufacturerField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Model", this.modelField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "FirmwareVersion", this.firmwareVersionField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "SerialNumber", this.serialNumberField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "HardwareId", this.hardwareIdField);
        }

        /// <summary>
        /// Dispatches on the current element's local name. A match stores the element text and
        /// returns true, while an unknown name, or a known name in a different namespace, reaches
        /// the final return false without touching any field. Elements may arrive in any order
        /// here, and a repeated element overwrites the earlier value: two Model elements with text
        /// A and then B leave modelField as B.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Manufacturer":
                    // The namespace check keeps a same-named element from another namespace from
                    // being taken as this field; break leaves the switch and ends in return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        this.manufacturerField = reader.ReadElementText();
                        return true;
                    }
                case "Model":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        this.modelField = reader.ReadElementText();
                        return true;
                    }
                case "FirmwareVersion":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        this.firmwareVersionField = reader.ReadElementText();
                        return true;
                    }
                case "SerialNumber":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        this.serialNumberField = reader.ReadElementText();
                        return true;
                    }
                case "HardwareId":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        this.hardwareIdField = reader.ReadElementText();
                        return true;
                    }
            }
            // Reached for every element this class does not claim.
            return false;
        }
    }
}

/*
 * Maps an array of BackupFile objects to repeated <BackupFiles> children of
 * <GetSystemBackupResponse>. Writing emits one element per entry. Reading creates a new BackupFile
 * for every matching child and passes it, with the array by reference, to reader.Append, and
 * EndXmlRead then calls reader.Trim on the same field. Both Append and Trim therefore touch the
 * field during a single read.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetSystemBackupResponse&gt;.</summary>
    [XmlRoot("GetSystemBackupResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetSystemBackupResponse : XmlContract
    {
        private BackupFile[] backupFilesField;

        /// <summary>Provides element access to &lt;BackupFiles&gt;.</summary>
        [XmlElement("BackupFiles", Order = 0)]
        public BackupFile[] BackupFiles
        {
            get
            {
                return backupFilesField;
            }
            set
            {
                backupFilesField = value;
            }
        }

        /// <summary>Initializes a new instance of GetSystemBackupResponse.</summary>
        public GetSystemBackupResponse()
        {
        }

        /// <summary>Initializes a new instance of GetSystemBackupResponse with specified property values.</summary>
        public GetSystemBackupResponse(BackupFile[] backupFiles)
        {
            backupFilesField = backupFiles;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no BackupFiles elements, and neither does an empty one.
            if (backupFilesField != null)
            {
                for (int i = 0; i < backupFilesField.Length; i++)
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "BackupFiles", backupFilesField[i], "http://www.onvif.org/ver10/schema", "BackupFile");
            }
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "BackupFiles") && (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl"))
            {
                // Unlike the single-valued fields, each matching child is passed to Append
                // together with the current array rather than assigned over the field.
                reader.Append(ref backupFilesField, reader.ReadElementObject(() => new BackupFile()));
                return true;
            }

            return false;
        }

        /// <inheritdoc/>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref backupFilesField);
        }
    }
}

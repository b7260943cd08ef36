/*
 * Request body carrying the backup files for a system restore. Each BackupFile is written as a
 * BackupFiles element in the device namespace, typed as BackupFile from the schema namespace, one
 * element per array entry. Reading builds a new BackupFile for each matching element and appends
 * it to the array. EndXmlRead passes the array to reader.Trim.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("RestoreSystem", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class RestoreSystemRequest : XmlContract
{
    private BackupFile[] backupFilesField;

    /// <remarks/>
    [XmlElement("BackupFiles", Order = 0)]
    public BackupFile[] BackupFiles
    {
        get
        {
            return this.backupFilesField;
        }

        set
        {
            this.backupFilesField = value;
        }
    }

    public RestoreSystemRequest()
    {
    }

    public RestoreSystemRequest(BackupFile[] backupFiles)
    {
        backupFilesField = backupFiles;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null array writes no elements. Otherwise the entries are written in array order, and a
        // two-item array produces two BackupFiles elements.
        if (backupFilesField != null)
        {
            foreach (var item in backupFilesField)
            {
                writer.WriteElement(
                    "http://www.onvif.org/ver10/device/wsdl",
                    "BackupFiles",
                    item,
                    "http://www.onvif.org/ver10/schema",
                    "BackupFile"
                );
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "BackupFiles" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            // The factory creates a fresh BackupFile for each element, so every appended entry is
            // a separate object.
            reader.Append(ref backupFilesField, reader.ReadElementObject(() => new BackupFile()));

            return true;
        }

        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref this.backupFilesField);
    }
}

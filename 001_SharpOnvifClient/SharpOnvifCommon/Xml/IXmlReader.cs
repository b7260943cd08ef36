using System;
using System.Xml;

namespace SharpOnvifCommon.Xml
{
    /// <summary>
    /// What a contract sees while it is read. Inside ReadXmlAttribute the name and value describe
    /// the current attribute; inside ReadXmlElement the name describes the current child element.
    /// </summary>
    public interface IXmlReader
    {
        string LocalName { get; }

        string NamespaceUri { get; }

        string AttributeValue { get; }

        /// <summary>The text of the current element; null for an xsi:nil element.</summary>
        string ReadElementText();

        /// <summary>Reads the current element into the contract the factory makes, or into the
        /// type its xsi:type names when that type derives from T; null for an xsi:nil element.</summary>
        T ReadElementObject<T>(Func<T> factory) where T : XmlContract;

        XmlElement ReadAnyElement();

        XmlAttribute ReadAnyAttribute();

        /// <summary>The first child element inside the current element.</summary>
        XmlElement ReadWrappedElement();

        /// <summary>Calls readItem once for each child {ns}name of the current element, with that
        /// child as the current element.</summary>
        void ReadWrappedArray(string ns, string name, Action readItem);

        XmlQualifiedName ReadElementQualifiedName();

        bool IsNil();

        void Skip();

        /// <summary>Adds an item, growing the array with spare room; <see cref="Trim{T}"/> cuts it
        /// to the items read.</summary>
        void Append<T>(ref T[] array, T item);

        void Trim<T>(ref T[] array);

        bool ToBoolean(string value);

        int ToInt32(string value);

        uint ToUInt32(string value);

        float ToSingle(string value);

        DateTime ToDateTime(string value);

        /// <summary>An xs:time value as the time of day of 0001-01-01.</summary>
        DateTime ToTime(string value);

        byte[] ToByteArray(string value);

        byte[] FromHexString(string value);

        XmlQualifiedName ToQualifiedName(string value);

        string[] SplitList(string value);
    }
}

namespace SharpOnvifCommon.Xml
{
    /// <summary>
    /// Base of every hand-written XML contract. A contract writes and reads itself through the
    /// protected hooks; the serializer in SharpOnvifCommon.Serialization drives them.
    /// </summary>
    public abstract class XmlContract
    {
        /// <summary>
        /// The schema type this contract stands for; null when the contract does not name one, in
        /// which case no xsi:type is ever written for it.
        /// </summary>
        protected virtual string XmlTypeName => null;

        /// <summary>
        /// The namespace of <see cref="XmlTypeName"/>.
        /// </summary>
        protected virtual string XmlTypeNamespace => null;

        /// <summary>
        /// Writes the attributes of the contract; called before any content is written.
        /// </summary>
        protected virtual void WriteXmlAttributes(IXmlWriter writer)
        {
        }

        /// <summary>
        /// Writes the child elements of the contract.
        /// </summary>
        protected virtual void WriteXmlContent(IXmlWriter writer)
        {
        }

        /// <summary>
        /// Called once per attribute; returns true when the attribute was taken.
        /// </summary>
        protected virtual bool ReadXmlAttribute(IXmlReader reader)
        {
            return false;
        }

        /// <summary>
        /// Called once per child element; returns true when the element was taken.
        /// </summary>
        protected virtual bool ReadXmlElement(IXmlReader reader)
        {
            return false;
        }

        /// <summary>
        /// Called after every attribute and child element has been read.
        /// </summary>
        protected virtual void EndXmlRead(IXmlReader reader)
        {
        }

        internal string TypeName => XmlTypeName;

        internal string TypeNamespace => XmlTypeNamespace;

        internal void WriteAttributes(IXmlWriter writer) => WriteXmlAttributes(writer);

        internal void WriteContent(IXmlWriter writer) => WriteXmlContent(writer);

        internal bool ReadAttribute(IXmlReader reader) => ReadXmlAttribute(reader);

        internal bool ReadElement(IXmlReader reader) => ReadXmlElement(reader);

        internal void EndRead(IXmlReader reader) => EndXmlRead(reader);
    }
}

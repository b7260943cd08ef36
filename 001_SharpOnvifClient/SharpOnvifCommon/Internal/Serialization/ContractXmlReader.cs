/*
 * Turns a parsed System.Xml element into an XmlContract by moving a cursor over one node at a time
 * while the contract pulls values through the IXmlReader members. Read points the cursor at each
 * non-xmlns, non-xsi attribute, then at each child element, then back at the element for the final
 * callback. Nested contracts re-enter Read through ReadElementObject, which saves and restores the
 * cursor. Repeated items are collected with Append, which over-allocates and remembers the real
 * length of each array, and Trim cuts each array to that length when the contract finishes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Internal.Serialization
{
    /// <summary>
    /// Reads contracts from a loaded System.Xml element tree: attributes first, then each child
    /// element, then EndXmlRead.
    /// </summary>
    public sealed class ContractXmlReader : IXmlReader
    {
        internal const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        private const string XmlnsNamespace = "http://www.w3.org/2000/xmlns/";

        /// <summary>
        /// Optional; when it is null, xsi:type is ignored and the factory always supplies the
        /// instance.
        /// </summary>
        private readonly Func<string, string, XmlContract> resolveType;

        // Logical length of each array that Append grew; Trim cuts the array to it.
        private readonly Dictionary<object, int> counts = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        /// <summary>
        /// Current cursor: the element whose attributes are being read, or the child element itself
        /// while ReadElement runs for it.
        /// </summary>
        private XmlElement element;

        /// <summary>
        /// Non-null only while an attribute callback runs; LocalName and NamespaceUri prefer it
        /// over the element.
        /// </summary>
        private XmlAttribute attribute;

        /// <param name="resolveType">Makes the contract for an xsi:type (namespace, name); may be
        /// null or return null, in which case the caller's factory is used.</param>
        public ContractXmlReader(Func<string, string, XmlContract> resolveType)
        {
            this.resolveType = resolveType;
        }

        /// <summary>
        /// Reads an element into a contract, honouring xsi:type and xsi:nil on the element itself.
        /// </summary>
        public T Read<T>(XmlElement source, Func<T> factory) where T : XmlContract
        {
            // Saving the cursor lets Read nest: a child's ReadElementObject calls Read, and the
            // finally block restores the parent's cursor so its own loop continues at the right
            // node.
            XmlElement savedElement = element;
            XmlAttribute savedAttribute = attribute;
            try
            {
                element = source;
                attribute = null;
                // An xsi:nil element yields null without calling the factory or any callback.
                if (IsNil())
                {
                    return null;
                }
                // When the xsi:type resolver returns a contract that is not a T, the 'as' cast
                // gives null and the factory is used instead.
                T contract = ResolveDerived<T>(source) ?? factory();
                foreach (XmlAttribute a in source.Attributes)
                {
                    // Namespace declarations and xsi attributes such as type and nil are consumed
                    // here and never reach the contract.
                    if (a.NamespaceURI == XmlnsNamespace || a.NamespaceURI == XsiNamespace)
                    {
                        continue;
                    }
                    attribute = a;
                    contract.ReadAttribute(this);
                }
                // Cleared so that, during child callbacks, LocalName and NamespaceUri report the
                // child element rather than the last attribute.
                attribute = null;
                for (XmlNode node = source.FirstChild; node != null; node = node.NextSibling)
                {
                    // Text, comment and whitespace nodes are passed over; only element children
                    // are offered to the contract.
                    if (node is XmlElement child)
                    {
                        element = child;
                        contract.ReadElement(this);
                    }
                }
                // Reset to the element itself so EndRead sees the contract's own element, not its
                // last child.
                element = source;
                contract.EndRead(this);
                return contract;
            }
            finally
            {
                element = savedElement;
                attribute = savedAttribute;
            }
        }

        private T ResolveDerived<T>(XmlElement source) where T : XmlContract
        {
            // GetAttribute returns an empty string when xsi:type is absent, which leads to the
            // null result.
            string type = source.GetAttribute("type", XsiNamespace);
            if (string.IsNullOrEmpty(type) || resolveType == null)
            {
                return null;
            }
            // The prefix in the xsi:type value is resolved against declarations in scope at the
            // element, e.g. 'tt:Sub' with xmlns:tt bound gives that namespace and 'Sub'.
            XmlQualifiedName name = Resolve(type, source);
            return resolveType(name.Namespace, name.Name) as T;
        }

        public string LocalName => attribute != null ? attribute.LocalName : element.LocalName;

        public string NamespaceUri => attribute != null ? attribute.NamespaceURI : element.NamespaceURI;

        public string AttributeValue => attribute?.Value;

        /// <summary>
        /// InnerText joins the text of all descendants; an xsi:nil element gives null instead.
        /// </summary>
        public string ReadElementText() => IsNil() ? null : element.InnerText;

        public T ReadElementObject<T>(Func<T> factory) where T : XmlContract => Read(element, factory);

        public XmlElement ReadAnyElement() => element;

        public XmlAttribute ReadAnyAttribute() => attribute;

        /// <summary>
        /// Returns the first child element of the current element, or null when there is none.
        /// </summary>
        public XmlElement ReadWrappedElement()
        {
            for (XmlNode node = element.FirstChild; node != null; node = node.NextSibling)
            {
                if (node is XmlElement child)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Each child of the current element whose local name equals name and whose namespace
        /// equals ns (null meaning no namespace) becomes the cursor for one readItem call. Other
        /// children are passed over, and the wrapper is restored even if readItem throws.
        /// </summary>
        public void ReadWrappedArray(string ns, string name, Action readItem)
        {
            XmlElement wrapper = element;
            try
            {
                for (XmlNode node = wrapper.FirstChild; node != null; node = node.NextSibling)
                {
                    if (node is XmlElement child && child.LocalName == name && child.NamespaceURI == (ns ?? string.Empty))
                    {
                        element = child;
                        readItem();
                    }
                }
            }
            finally
            {
                element = wrapper;
            }
        }

        public XmlQualifiedName ReadElementQualifiedName()
        {
            string text = ReadElementText();
            return text == null ? null : Resolve(text, element);
        }

        /// <summary>
        /// An absent xsi:nil reads as empty and means false; a present value goes through
        /// XmlConvert.ToBoolean, so 'true' or '1' mean nil.
        /// </summary>
        public bool IsNil()
        {
            string nil = element.GetAttribute("nil", XsiNamespace);
            return nil.Length != 0 && XmlConvert.ToBoolean(nil);
        }

        /// <summary>
        /// Nothing to move past: returning from ReadXmlElement leaves the element behind.
        /// </summary>
        public void Skip()
        {
        }

        /// <summary>
        /// Arrays are tracked by reference: a tracked array's real item count lives in counts, and
        /// an untracked non-null array counts as full. Example: appending a fifth item to a tracked
        /// length-4 array resizes it to 8, stores the item at index 4 and records 5 for the new
        /// array; the old key is removed first because Array.Resize replaces the instance.
        /// </summary>
        public void Append<T>(ref T[] array, T item)
        {
            int count;
            if (array == null)
            {
                array = new T[4];
                count = 0;
            }
            else if (!counts.Remove(array, out count))
            {
                // An array not grown here, such as one assigned by a caller, keeps all its items,
                // and the new item goes after them.
                count = array.Length;
            }
            if (count == array.Length)
            {
                // Math.Max covers an untracked empty array, whose doubled length would otherwise
                // be zero.
                Array.Resize(ref array, Math.Max(4, count * 2));
            }
            array[count] = item;
            counts[array] = count + 1;
        }

        public void Trim<T>(ref T[] array)
        {
            // Only arrays still in counts are touched, and the entry is dropped so the reader
            // stops holding the array; e.g. 5 items in an 8-slot array become a 5-element array.
            // Without this call the spare slots stay at their default values.
            if (array != null && counts.Remove(array, out int count) && count != array.Length)
            {
                Array.Resize(ref array, count);
            }
        }

        public bool ToBoolean(string value) => XmlConvert.ToBoolean(value);

        public int ToInt32(string value) => XmlConvert.ToInt32(value);

        public uint ToUInt32(string value) => XmlConvert.ToUInt32(value);

        public float ToSingle(string value) => XmlConvert.ToSingle(value);

        /// <summary>
        /// RoundtripKind keeps the Kind implied by the text: a trailing Z gives Utc and no zone
        /// gives Unspecified.
        /// </summary>
        public DateTime ToDateTime(string value) => XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.RoundtripKind);

        /// <summary>
        /// Parses a time of day and returns it added to DateTime.MinValue. NoCurrentDateDefault
        /// keeps the parse from supplying today's date, and only TimeOfDay is kept, so '12:30:05'
        /// becomes MinValue plus 12:30:05.
        /// </summary>
        public DateTime ToTime(string value)
        {
            DateTime parsed = DateTime.Parse(value.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.RoundtripKind);
            return DateTime.MinValue.Add(parsed.TimeOfDay);
        }

        public byte[] ToByteArray(string value) => value == null ? null : Convert.FromBase64String(value.Trim());

        public byte[] FromHexString(string value) => value == null ? null : Convert.FromHexString(value.Trim());

        /// <summary>
        /// Attribute values resolve prefixes in the scope of the attribute's owner element; element
        /// text uses the current element.
        /// </summary>
        public XmlQualifiedName ToQualifiedName(string value) => Resolve(value, attribute?.OwnerElement ?? element);

        /// <summary>
        /// A null separator array splits on any whitespace and empty entries are dropped, so '  a\t
        /// b ' gives 'a' and 'b'; null stays null.
        /// </summary>
        public string[] SplitList(string value) => value?.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        /// Splits at the first colon; without one the prefix is empty, so the default namespace in
        /// scope applies, or no namespace when none is declared. GetNamespaceOfPrefix gives an
        /// empty string for an unknown prefix, so only a non-empty undeclared prefix throws.
        /// </summary>
        private static XmlQualifiedName Resolve(string value, XmlElement scope)
        {
            string text = value.Trim();
            int colon = text.IndexOf(':');
            string prefix = colon < 0 ? string.Empty : text.Substring(0, colon);
            string ns = scope.GetNamespaceOfPrefix(prefix);
            if (ns.Length == 0 && prefix.Length != 0)
            {
                throw new XmlException("Undeclared prefix '" + prefix + "' in '" + text + "'.");
            }
            return new XmlQualifiedName(text.Substring(colon + 1), ns);
        }
    }
}

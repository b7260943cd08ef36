using System;
using System.Xml;

namespace SharpOnvifCommon
{
    /// <summary>
    /// A SOAP fault returned by a device: its code, the innermost subcode (such as
    /// ter:NotAuthorized) and its reason text.
    /// </summary>
    public class OnvifFaultException : Exception
    {
        public OnvifFaultException(XmlQualifiedName code, XmlQualifiedName subcode, string reason, XmlElement detail)
            : base(string.IsNullOrEmpty(reason) ? (subcode ?? code)?.ToString() : reason)
        {
            Code = code;
            Subcode = subcode;
            Reason = reason;
            Detail = detail;
        }

        public XmlQualifiedName Code { get; }

        public XmlQualifiedName Subcode { get; }

        public string Reason { get; }

        public XmlElement Detail { get; }
    }
}

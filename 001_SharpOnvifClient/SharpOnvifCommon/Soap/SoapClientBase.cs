/*
 * Sends each typed call as one HTTP POST and turns the reply into a response contract or an
 * exception. InvokeAsync hands the request to PostAsync, which builds the envelope, posts it
 * through SoapHttpTransport and pulls the first body element out of the reply. A SOAP fault is
 * thrown before the HTTP status is looked at, then an error status is thrown, and only then is the
 * body read into the response, with ResolveXmlType choosing derived types. The endpoint and
 * settings are fixed at construction and shared by every call.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using SharpOnvifCommon.Serialization;
using SharpOnvifCommon.Transport;
using SharpOnvifCommon.Ws;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Soap
{
    /// <summary>
    /// Base of the typed clients: posts each request as a SOAP 1.2 envelope to one endpoint, with a
    /// WS-Security UsernameToken when the settings hold a user, and reads the reply into the
    /// response contract. A SOAP fault becomes an <see cref="OnvifFaultException"/>.
    /// </summary>
    public abstract class SoapClientBase
    {
        public const string EnvelopeNamespace = "http://www.w3.org/2003/05/soap-envelope";

        private readonly Uri endpoint;

        private readonly IClientSettings settings;

        protected SoapClientBase(string endpointUri, IClientSettings settings)
        {
            this.endpoint = new Uri(endpointUri);
            // Null settings become settings with no user name, so BuildEnvelope then writes an
            // empty header with no security element.
            this.settings = settings ?? new OnvifClientSettings();
        }

        /// <summary>
        /// Makes the contract for an xsi:type found in a reply; null leaves the declared type.
        /// </summary>
        protected virtual XmlContract ResolveXmlType(string ns, string name)
        {
            // The base resolves nothing, so every xsi:type in a reply falls back to the declared
            // type; subclasses override this to make the derived contract.
            return null;
        }

        protected async Task<TResponse> InvokeAsync<TResponse>(string action, string requestNs, string requestName, XmlContract request, Func<TResponse> responseFactory, CancellationToken cancellationToken) where TResponse : XmlContract
        {
            XmlElement body = await PostAsync(action, requestNs, requestName, request, cancellationToken).ConfigureAwait(false);
            // A typed call needs a response element, so an empty reply or a body with no child
            // element fails here, while the one-way overload lets the same null through.
            if (body == null)
            {
                throw new XmlException("The reply to " + action + " has an empty SOAP body.");
            }
            return XmlContractSerializer.Read(body, responseFactory, ResolveXmlType);
        }

        protected Task<TResponse> InvokeAsync<TRequest, TResponse>(string action, string requestNs, string requestName, TRequest request, Func<TResponse> responseFactory, CancellationToken cancellationToken) where TRequest : XmlContract where TResponse : XmlContract
        {
            // Forwards to the one-type-argument overload; the cast makes the request fit its
            // XmlContract parameter.
            return InvokeAsync<TResponse>(action, requestNs, requestName, (XmlContract)request, responseFactory, cancellationToken);
        }

        /// <summary>
        /// A one-way call: an empty reply, or one with an empty body, is accepted.
        /// </summary>
        protected Task InvokeAsync(string action, string requestNs, string requestName, XmlContract request, CancellationToken cancellationToken)
        {
            // The returned body element is dropped, so a null body is not an error for a one-way
            // call.
            return PostAsync(action, requestNs, requestName, request, cancellationToken);
        }

        /// <summary>
        /// Posts the request and returns the first element of the reply's body, or null when the
        /// reply or its body is empty.
        /// </summary>
        private async Task<XmlElement> PostAsync(string action, string requestNs, string requestName, XmlContract request, CancellationToken cancellationToken)
        {
            var (status, reply) = await SoapHttpTransport.PostAsync(endpoint, action, BuildEnvelope(requestNs, requestName, request), cancellationToken).ConfigureAwait(false);
            XmlElement body = null;
            // The filter only swallows parse errors on a status of 300 or more; a reply below 300
            // that is not valid XML still throws its XmlException.
            try
            {
                // An empty reply is not parsed at all and gives a null body.
                body = reply.Length == 0 ? null : ReadBody(reply);
            }
            catch (XmlException) when ((int)status >= 300)
            {
                // An error page that is not a SOAP envelope: the status below tells what failed.
            }
            // Faults are checked before the status, so a fault sent with HTTP 500 surfaces as an
            // OnvifFaultException with its codes rather than as an HTTP error.
            if (body != null && body.LocalName == "Fault" && body.NamespaceURI == EnvelopeNamespace)
            {
                throw ToException(body);
            }
            if ((int)status >= 300)
            {
                // Carries the status code on the exception so callers can tell, for example, 401
                // from 404.
                throw new HttpRequestException("The device answered " + action + " with HTTP " + (int)status + ".", null, status);
            }
            return body;
        }

        private byte[] BuildEnvelope(string requestNs, string requestName, XmlContract request)
        {
            MemoryStream stream = new MemoryStream();
            // UTF-8 without a byte order mark, matching the charset the transport declares;
            // Entitize writes newlines inside text as character references.
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), NewLineHandling = NewLineHandling.Entitize }))
            {
                writer.WriteStartElement("s", "Envelope", EnvelopeNamespace);
                writer.WriteStartElement("s", "Header", EnvelopeNamespace);
                // A null or empty user name sends no Security header at all.
                if (!string.IsNullOrEmpty(settings.UserName))
                {
                    UsernameToken.WriteSecurityHeader(writer, settings.UserName, settings.Password);
                }
                writer.WriteEndElement();
                writer.WriteStartElement("s", "Body", EnvelopeNamespace);
                // A call with no request contract still needs its operation element, so an empty
                // {requestNs}requestName is written instead.
                if (request != null)
                {
                    XmlContractSerializer.Write(writer, requestNs, requestName, request);
                }
                else
                {
                    writer.WriteStartElement(requestName, requestNs);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            // Read after the using block, once the writer has been disposed and flushed everything
            // into the stream.
            return stream.ToArray();
        }

        private static XmlElement ReadBody(byte[] reply)
        {
            XmlDocument document = new XmlDocument { PreserveWhitespace = true };
            document.Load(XmlReader.Create(new MemoryStream(reply)));
            XmlNamespaceManager names = new XmlNamespaceManager(document.NameTable);
            names.AddNamespace("s", EnvelopeNamespace);
            // Only the SOAP 1.2 namespace matches, so a SOAP 1.1 envelope gives no body and throws
            // below.
            XmlElement body = (XmlElement)document.SelectSingleNode("/s:Envelope/s:Body", names);
            if (body == null)
            {
                throw new XmlException("The reply is not a SOAP 1.2 envelope.");
            }
            // "*" matches elements only, so whitespace kept by PreserveWhitespace is skipped; a
            // body with no element child gives null.
            return (XmlElement)body.SelectSingleNode("*");
        }

        private static OnvifFaultException ToException(XmlElement fault)
        {
            XmlNamespaceManager names = new XmlNamespaceManager(fault.OwnerDocument.NameTable);
            names.AddNamespace("s", EnvelopeNamespace);
            XmlElement code = (XmlElement)fault.SelectSingleNode("s:Code/s:Value", names);
            XmlElement subcode = null;
            // Follows nested Subcode elements down to the innermost Value: for Code s:Sender,
            // Subcode ter:InvalidArgVal, inner Subcode ter:NoProfile, the loop ends with
            // ter:NoProfile.
            for (XmlNode node = fault.SelectSingleNode("s:Code/s:Subcode", names); node != null; node = node.SelectSingleNode("s:Subcode", names))
            {
                // A level without a Value keeps the subcode found at the level above.
                subcode = (XmlElement)node.SelectSingleNode("s:Value", names) ?? subcode;
            }
            // Only the first Reason text is taken, whatever its language.
            string reason = fault.SelectSingleNode("s:Reason/s:Text", names)?.InnerText;
            return new OnvifFaultException(ToName(code), ToName(subcode), reason, (XmlElement)fault.SelectSingleNode("s:Detail", names));
        }

        private static XmlQualifiedName ToName(XmlElement value)
        {
            if (value == null)
            {
                return null;
            }
            string text = value.InnerText.Trim();
            int colon = text.IndexOf(':');
            // The prefix is resolved against the namespaces in scope at the value element;
            // "ter:NotAuthorized" gives colon 3, prefix "ter" and local name "NotAuthorized",
            // while text with no colon gives colon -1, the default namespace and the whole text as
            // the name.
            string ns = value.GetNamespaceOfPrefix(colon < 0 ? string.Empty : text.Substring(0, colon));
            return new XmlQualifiedName(text.Substring(colon + 1), ns);
        }
    }
}

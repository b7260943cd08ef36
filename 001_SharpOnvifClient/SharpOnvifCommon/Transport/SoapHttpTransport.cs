using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace SharpOnvifCommon.Transport
{
    /// <summary>
    /// Posts a SOAP 1.2 envelope over HTTP, the action carried in the content type.
    /// </summary>
    public static class SoapHttpTransport
    {
        private static readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// Returns the status and the body of the reply; an empty body comes back as an empty array.
        /// </summary>
        public static async Task<(HttpStatusCode Status, byte[] Body)> PostAsync(Uri endpoint, string action, byte[] envelope, CancellationToken cancellationToken)
        {
            using ByteArrayContent content = new ByteArrayContent(envelope);
            MediaTypeHeaderValue type = new MediaTypeHeaderValue("application/soap+xml") { CharSet = "utf-8" };
            type.Parameters.Add(new NameValueHeaderValue("action", "\"" + action + "\""));
            content.Headers.ContentType = type;
            using HttpResponseMessage response = await Http.PostAsync(endpoint, content, cancellationToken).ConfigureAwait(false);
            byte[] body = await response.Content.ReadAsByteArrayAsync(cancellationToken).ConfigureAwait(false);
            return (response.StatusCode, body);
        }
    }
}

// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The credential service: credentials with their state, identifiers and access profiles, and
    /// the identifier formats the device reads.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tcr = "http://www.onvif.org/ver10/credential/wsdl";

        /// <summary>
        /// The identifier formats the device reads, by identifier type, with their descriptions.
        /// </summary>
        private static readonly Dictionary<string, (string Format, string Description)[]> SupportedFormatTypes = new Dictionary<string, (string, string)[]>
        {
            ["pt:Card"] = new[] { ("WIEGAND26", "26-bit Wiegand card number"), ("GUID", "128-bit card identifier") },
            ["pt:PIN"] = new[] { ("SIMPLE_NUMBER16", "PIN of up to 16 bits") },
        };

        /// <summary>
        /// The children of a credential that follow its description part, in schema order.
        /// </summary>
        private static readonly string[] CredentialTail = { "CredentialIdentifier", "CredentialAccessProfile", "ExtendedGrantTime", "Attribute", "Extension" };

        private readonly EntityStore credentials = new EntityStore(Tcr, "Credential", () => new XElement(Tcr + "State", new XElement(Tcr + "Enabled", true)),
            "Description", "CredentialHolderReference", "ValidFrom", "ValidTo");

        private void AddCredentialService()
        {
            var operations = new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetCredentialState"] = request => new XElement(Tcr + "GetCredentialStateResponse",
                    credentials.Find(request.Element(Tcr + "Token")?.Value).State),
                ["EnableCredential"] = request => EnableCredential(request, true),
                ["DisableCredential"] = request => EnableCredential(request, false),
                ["GetCredentialIdentifiers"] = request => new XElement(Tcr + "GetCredentialIdentifiersResponse",
                    Credential(request).Elements(Tcr + "CredentialIdentifier")),
                ["SetCredentialIdentifier"] = request =>
                {
                    XElement identifier = request.Element(Tcr + "CredentialIdentifier");
                    XElement credential = Credential(request);
                    PutChildren(credential, "CredentialIdentifier", credential.Elements(Tcr + "CredentialIdentifier")
                        .Where(i => IdentifierTypeName(i) != IdentifierTypeName(identifier)).Append(identifier));
                    return new XElement(Tcr + "SetCredentialIdentifierResponse");
                },
                ["DeleteCredentialIdentifier"] = request =>
                {
                    XElement credential = Credential(request);
                    PutChildren(credential, "CredentialIdentifier", credential.Elements(Tcr + "CredentialIdentifier")
                        .Where(i => IdentifierTypeName(i) != request.Element(Tcr + "CredentialIdentifierTypeName")?.Value));
                    return new XElement(Tcr + "DeleteCredentialIdentifierResponse");
                },
                ["GetCredentialAccessProfiles"] = request => new XElement(Tcr + "GetCredentialAccessProfilesResponse",
                    Credential(request).Elements(Tcr + "CredentialAccessProfile")),
                ["SetCredentialAccessProfiles"] = request => SetCredentialAccessProfiles(request, request.Elements(Tcr + "CredentialAccessProfile")),
                ["DeleteCredentialAccessProfiles"] = request => SetCredentialAccessProfiles(request, Enumerable.Empty<XElement>()),
                ["GetSupportedFormatTypes"] = request =>
                {
                    string type = request.Element(Tcr + "CredentialIdentifierTypeName")?.Value;
                    return SupportedFormatTypes.TryGetValue(type ?? string.Empty, out var formats)
                        ? new XElement(Tcr + "GetSupportedFormatTypesResponse", formats.Select(f => new XElement(Tcr + "FormatTypeInfo",
                            new XElement(Tcr + "FormatType", f.Format),
                            new XElement(Tcr + "Description", f.Description))))
                        : throw new DeviceFault("InvalidArgVal", "The device reads no identifier of the type " + type + ".");
                },
            };
            AddEntityOperations(operations, credentials, request =>
            {
                XElement state = request.Element(Tcr + "State") ?? request.Element(Tcr + "CredentialData")?.Element(Tcr + "CredentialState");
                return state == null ? null : new XElement(Tcr + "State", state.Elements());
            });
            AddService("credential_service", Tcr, operations);
        }

        private XElement Credential(XElement request)
        {
            return credentials.Find(request.Element(Tcr + "CredentialToken")?.Value).Entity;
        }

        private static string IdentifierTypeName(XElement identifier)
        {
            return identifier?.Element(Tcr + "Type")?.Element(Tcr + "Name")?.Value;
        }

        private XElement EnableCredential(XElement request, bool enabled)
        {
            XElement state = credentials.Find(request.Element(Tcr + "Token")?.Value).State;
            string reason = request.Element(Tcr + "Reason")?.Value;
            state.Element(Tcr + "Reason")?.Remove();
            state.Element(Tcr + "Enabled").ReplaceWith(new XElement(Tcr + "Enabled", enabled), reason == null ? null : new XElement(Tcr + "Reason", reason));
            return new XElement(Tcr + (request.Name.LocalName + "Response"));
        }

        /// <summary>
        /// Drops the credential's access profiles the request names (by the tokens of its access
        /// profiles or by its AccessProfileToken elements) and adds the given ones.
        /// </summary>
        private XElement SetCredentialAccessProfiles(XElement request, IEnumerable<XElement> added)
        {
            XElement credential = Credential(request);
            var named = request.Descendants(Tcr + "AccessProfileToken").Select(t => t.Value).ToList();
            PutChildren(credential, "CredentialAccessProfile", credential.Elements(Tcr + "CredentialAccessProfile")
                .Where(p => !named.Contains(p.Element(Tcr + "AccessProfileToken")?.Value)).Concat(added));
            return new XElement(Tcr + (request.Name.LocalName + "Response"));
        }

        /// <summary>
        /// Puts the items in place of the credential's children of that name, before the children
        /// that follow them in the schema.
        /// </summary>
        private static void PutChildren(XElement credential, string name, IEnumerable<XElement> items)
        {
            List<XElement> list = items.ToList();
            credential.Elements(Tcr + name).Remove();
            var following = CredentialTail.SkipWhile(n => n != name).Skip(1).ToList();
            XElement next = credential.Elements().FirstOrDefault(e => following.Contains(e.Name.LocalName));
            if (next != null)
            {
                next.AddBeforeSelf(list);
            }
            else
            {
                credential.Add(list);
            }
        }
    }
}

// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The credential service: credentials with their state, identifiers and access profiles, the
    /// identifier formats the device reads, and a whitelist and a blacklist of identifiers.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tcr = "http://www.onvif.org/ver10/credential/wsdl";

        /// <summary>
        /// The identifier formats the device reads, by identifier type, with their descriptions.
        /// </summary>
        private static readonly Dictionary<string, (string Format, string Description)[]> SupportedFormatTypes = new Dictionary<string, (string, string)[]>
        {
            // This is a fixed table. GetSupportedFormatTypes and the capabilities answer from it
            // alone, while a real device reports the identifier formats its readers actually
            // handle.
            ["pt:Card"] = new[] { ("WIEGAND26", "26-bit Wiegand card number"), ("GUID", "128-bit card identifier") },
            ["pt:PIN"] = new[] { ("SIMPLE_NUMBER16", "PIN of up to 16 bits") },
        };

        /// <summary>
        /// The children of a credential that follow its description part, in schema order.
        /// </summary>
        private static readonly string[] CredentialTail = { "CredentialIdentifier", "CredentialAccessProfile", "ExtendedGrantTime", "Attribute", "Extension" };

        private readonly EntityStore credentials = new EntityStore(Tcr, "Credential", () => new XElement(Tcr + "State", new XElement(Tcr + "Enabled", true)),
            "Description", "CredentialHolderReference", "ValidFrom", "ValidTo");

        // The Identifier elements of each list, in the order they were added.
        private readonly List<XElement> whitelist = new List<XElement>();
        private readonly List<XElement> blacklist = new List<XElement>();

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
                ["ResetAntipassbackViolation"] = request =>
                {
                    // Nothing is reset unless the credential's state already holds an
                    // AntipassbackState. A credential without one still gets a success response
                    // and stays unchanged.
                    credentials.Find(request.Element(Tcr + "CredentialToken")?.Value).State
                        .Element(Tcr + "AntipassbackState")?.SetElementValue(Tcr + "AntipassbackViolated", false);
                    return new XElement(Tcr + "ResetAntipassbackViolationResponse");
                },
                ["GetServiceCapabilities"] = _ => new XElement(Tcr + "GetServiceCapabilitiesResponse", new XElement(Tcr + "Capabilities",
                    new XAttribute("MaxLimit", MaxLimit), new XAttribute("CredentialValiditySupported", true),
                    new XAttribute("CredentialAccessProfileValiditySupported", true), new XAttribute("ValiditySupportsTimeValue", true),
                    new XAttribute("MaxCredentials", MaxItems), new XAttribute("MaxAccessProfilesPerCredential", MaxItems),
                    new XAttribute("ResetAntipassbackSupported", true), new XAttribute("ClientSuppliedTokenSupported", true),
                    SupportedFormatTypes.Keys.Select(type => new XElement(Tcr + "SupportedIdentifierType", type)))),
            };
            foreach (var (name, list) in new[] { ("Whitelist", whitelist), ("Blacklist", blacklist) })
            {
                operations["Get" + name] = request => IdentifierPage(list.Where(i => Matches(i, request)).ToList(), request, "Get" + name + "Response");
                operations["AddTo" + name] = request =>
                {
                    foreach (XElement identifier in request.Elements(Tcr + "Identifier").Where(i => !list.Any(listed => IdentifierKey(listed) == IdentifierKey(i))))
                    {
                        list.Add(new XElement(identifier));
                    }
                    return new XElement(Tcr + ("AddTo" + name + "Response"));
                };
                operations["RemoveFrom" + name] = request =>
                {
                    var removed = request.Elements(Tcr + "Identifier").Select(IdentifierKey).ToList();
                    list.RemoveAll(i => removed.Contains(IdentifierKey(i)));
                    return new XElement(Tcr + ("RemoveFrom" + name + "Response"));
                };
                operations["Delete" + name] = _ =>
                {
                    list.Clear();
                    return new XElement(Tcr + ("Delete" + name + "Response"));
                };
            }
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

        /// <summary>
        /// An identifier's type name, format type and value (hexBinary, in either case), which
        /// tell list entries apart.
        /// </summary>
        private static (string, string, string) IdentifierKey(XElement identifier)
        {
            return (IdentifierTypeName(identifier), identifier.Element(Tcr + "Type")?.Element(Tcr + "FormatType")?.Value,
                identifier.Element(Tcr + "Value")?.Value.ToUpperInvariant());
        }

        /// <summary>
        /// True when the identifier has the IdentifierType, FormatType and Value the request names,
        /// each where it names one.
        /// </summary>
        private static bool Matches(XElement identifier, XElement request)
        {
            var (type, format, value) = IdentifierKey(identifier);
            string Wanted(string name) => request.Element(Tcr + name)?.Value;
            return (Wanted("IdentifierType") ?? type) == type && (Wanted("FormatType") ?? format) == format
                && (Wanted("Value")?.ToUpperInvariant() ?? value) == value;
        }

        /// <summary>
        /// One page of the identifiers from the request's StartReference (the position of the
        /// page's first identifier), at most Limit long, with NextStartReference while more follow.
        /// </summary>
        private static XElement IdentifierPage(List<XElement> identifiers, XElement request, string reply)
        {
            int limit = (int?)request.Element(Tcr + "Limit") ?? 0;
            limit = limit < 1 || limit > MaxLimit ? MaxLimit : limit;
            string start = request.Element(Tcr + "StartReference")?.Value;
            int first = 0;
            if (!string.IsNullOrEmpty(start) && (!int.TryParse(start, out first) || first < 0 || first >= identifiers.Count))
            {
                throw new DeviceFault("InvalidArgVal", "The start reference names no identifier.", "InvalidStartReference");
            }
            return new XElement(Tcr + reply,
                first + limit < identifiers.Count ? new XElement(Tcr + "NextStartReference", first + limit) : null,
                identifiers.Skip(first).Take(limit));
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

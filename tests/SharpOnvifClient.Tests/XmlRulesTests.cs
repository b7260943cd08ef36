/*
 * Exercises XmlContractSerializer and ContractXmlReader directly on hand-written XML for the
 * device-management contracts, with no network involved. The tests cover repeated elements
 * becoming arrays, unknown elements and attributes kept in Any and AnyAttr and written back out,
 * attribute and text-content mapping, xsi:nil, invariant forms of dates and scalars, and xsi:type
 * for derived values. FromXml takes a factory for the root object and optionally a type factory
 * that picks a derived class from xsi:type. ToXml takes the root namespace and element name, plus
 * optionally the declared type's namespace and name.
 */
using System;
using System.Linq;
using System.Xml;
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Internal.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Serialization;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The XML rules the device jobs rest on, through the contracts' own hooks.
    /// </summary>
    public class XmlRulesTests
    {
        /// <summary>
        /// Spliced into each root element so the tds, tt and xsi prefixes resolve; the URIs are the
        /// ONVIF device service, the ONVIF schema and XML Schema instance namespaces.
        /// </summary>
        private const string Tds = "xmlns:tds='http://www.onvif.org/ver10/device/wsdl' xmlns:tt='http://www.onvif.org/ver10/schema' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'";

        [Fact]
        public void RepeatedElementsFillArraysCutToTheCountRead()
        {
            // Comparing against a five-item sequence also fails on any trailing null slot, so the
            // array must be sized to exactly the number of User elements read.
            string users = string.Concat(Enumerable.Range(1, 5).Select(i => $"<tds:User><tt:Username>u{i}</tt:Username><tt:UserLevel>User</tt:UserLevel></tds:User>"));
            var response = XmlContractSerializer.FromXml($"<tds:GetUsersResponse {Tds}>{users}</tds:GetUsersResponse>", () => new GetUsersResponse());

            Assert.Equal(new[] { "u1", "u2", "u3", "u4", "u5" }, response.User.Select(u => u.Username));

            // With no User elements the array stays null rather than empty.
            var none = XmlContractSerializer.FromXml($"<tds:GetUsersResponse {Tds}/>", () => new GetUsersResponse());
            Assert.Null(none.User);
        }

        [Fact]
        public void UnknownElementsAndAttributesSurviveARoundTrip()
        {
            // Extra sits between known elements and XAddr2 is an unknown name in the tds
            // namespace, so both must land in Any in document order; x:flag is the unknown
            // attribute.
            string xml = $"<tds:Service {Tds} xmlns:x='urn:x' x:flag='on'><tds:Namespace>urn:svc</tds:Namespace><tds:XAddr>http://h/s</tds:XAddr>"
                + "<tds:Version><tt:Major>2</tt:Major><tt:Minor>6</tt:Minor></tds:Version><x:Extra>1</x:Extra><tds:XAddr2>z</tds:XAddr2></tds:Service>";
            Service service = XmlContractSerializer.FromXml(xml, () => new Service());

            Assert.Equal("urn:svc", service.Namespace);
            Assert.Equal(6, service.Version.Minor);
            Assert.Equal(new[] { "Extra", "XAddr2" }, service.Any.Select(e => e.LocalName));
            Assert.Equal("on", Assert.Single(service.AnyAttr).Value);

            // Written under a different root name and namespace and read again, the kept extras
            // must come back with their own namespace intact.
            Service again = XmlContractSerializer.FromXml(XmlContractSerializer.ToXml("urn:t", "S", service), () => new Service());
            Assert.Equal(new[] { "Extra", "XAddr2" }, again.Any.Select(e => e.LocalName));
            Assert.Equal("urn:x", Assert.Single(again.AnyAttr).NamespaceURI);
        }

        [Fact]
        public void AttributesTextContentAndNamespacedAttributesRoundTrip()
        {
            // CertificateUsage carries Value as text content and Critical alongside it; Validity
            // is left unset so its absence can be checked to read back as null.
            var info = new CertificateInformation
            {
                CertificateID = "cert-1",
                KeyUsage = new CertificateUsage { Value = "digitalSignature", Critical = true },
                KeyLength = 2048,
                KeyLengthSpecified = true,
            };
            // The data includes 255 so the binary encoding is checked at the top of the byte
            // range.
            var data = new BinaryData { Data = new byte[] { 1, 2, 255 }, contentType = "application/pkix-cert" };

            var infoBack = XmlContractSerializer.FromXml(XmlContractSerializer.ToXml("urn:t", "I", info), () => new CertificateInformation());
            var dataBack = XmlContractSerializer.FromXml(XmlContractSerializer.ToXml("urn:t", "B", data), () => new BinaryData());

            Assert.Equal("cert-1", infoBack.CertificateID);
            Assert.Equal("digitalSignature", infoBack.KeyUsage.Value);
            Assert.True(infoBack.KeyUsage.Critical);
            Assert.True(infoBack.KeyLengthSpecified);
            Assert.Null(infoBack.Validity);
            Assert.Equal(new byte[] { 1, 2, 255 }, dataBack.Data);
            Assert.Equal("application/pkix-cert", dataBack.contentType);
        }

        [Fact]
        public void NilElementsReadAsNull()
        {
            // Nil is checked both for a whole complex child and for a string inside one, next to a
            // sibling that must still read normally.
            var hostname = XmlContractSerializer.FromXml($"<tds:GetHostnameResponse {Tds}><tds:HostnameInformation xsi:nil='true'/></tds:GetHostnameResponse>", () => new GetHostnameResponse());
            // FromDHCP is written as 1, the numeric xs:boolean form, and must read as true.
            var name = XmlContractSerializer.FromXml($"<tt:H {Tds}><tt:FromDHCP>1</tt:FromDHCP><tt:Name xsi:nil='true'/></tt:H>", () => new HostnameInformation());

            Assert.Null(hostname.HostnameInformation);
            Assert.Null(name.Name);
            Assert.True(name.FromDHCP);
        }

        [Fact]
        public void DatesTimesAndScalarFormsAreInvariant()
        {
            // Until carries a fractional second and both values end in Z; both must parse, with
            // Kind staying Utc.
            var range = XmlContractSerializer.FromXml($"<tt:R {Tds}><tt:From>2024-05-01T10:20:30Z</tt:From><tt:Until>2025-01-02T03:04:05.5Z</tt:Until></tt:R>", () => new DateTimeRange());
            Assert.Equal(new DateTime(2024, 5, 1, 10, 20, 30, DateTimeKind.Utc), range.From);
            Assert.Equal(DateTimeKind.Utc, range.Until.Kind);
            // Writing From back must give the same Z form, with no offset and no fraction added.
            Assert.Contains("<From xmlns=\"http://www.onvif.org/ver10/schema\">2024-05-01T10:20:30Z</From>", XmlContractSerializer.ToXml("urn:t", "R", range));

            // A reader built on null is used here only for its string conversion helpers.
            var reader = new ContractXmlReader(null);
            Assert.Equal(new TimeSpan(8, 30, 15), reader.ToTime("08:30:15").TimeOfDay);
            // INF is the XML Schema spelling of positive infinity.
            Assert.Equal(float.PositiveInfinity, reader.ToSingle("INF"));
            // Lower-case hex must parse: ab01 gives the bytes 0xAB and 0x01.
            Assert.Equal(new byte[] { 0xAB, 0x01 }, reader.FromHexString("ab01"));

            // SSID is hex, so 4142 reads as the bytes of AB; Very Good, with its space, maps to
            // the VeryGood member; GroupCipher is absent, so its Specified flag stays false.
            var status = XmlContractSerializer.FromXml($"<tt:S {Tds}><tt:SSID>4142</tt:SSID><tt:PairCipher>CCMP</tt:PairCipher><tt:SignalStrength>Very Good</tt:SignalStrength></tt:S>", () => new Dot11Status());
            Assert.Equal("AB"u8.ToArray(), status.SSID);
            Assert.Equal(Dot11SignalStrength.VeryGood, status.SignalStrength);
            Assert.False(status.GroupCipherSpecified);
            // Text outside the known enum values throws FormatException instead of falling back to
            // a default.
            Assert.Throws<FormatException>(() => EnumXml.ParseDiscoveryMode("Hidden"));
        }

        [Fact]
        public void XsiTypeIsWrittenForADerivedValueAndResolvedOnRead()
        {
            var relay = new RelayOutput { token = "relay-1", Properties = new RelayOutputSettings { Mode = RelayMode.Bistable, DelayTime = "PT1S", IdleState = RelayIdleState.open } };
            // The last two arguments name the declared type; as DeviceEntity, with a RelayOutput
            // value, an xsi:type attribute is written.
            string xml = XmlContractSerializer.ToXml("urn:t", "Entity", relay, "http://www.onvif.org/ver10/schema", "DeviceEntity");
            Assert.Contains("type=\"", xml);
            // With RelayOutput as the declared type the value's own type matches, so no xsi:type
            // is written.
            Assert.DoesNotContain("type=", XmlContractSerializer.ToXml("urn:t", "Entity", relay, "http://www.onvif.org/ver10/schema", "RelayOutput"));

            // XmlTypeFactory.Create maps the written xsi:type to RelayOutput; without it, as the
            // last assertion shows, the root factory's plain DeviceEntity is kept.
            DeviceEntity read = XmlContractSerializer.FromXml(xml, () => new DeviceEntity(), XmlTypeFactory.Create);

            RelayOutput back = Assert.IsType<RelayOutput>(read);
            Assert.Equal("relay-1", back.token);
            Assert.Equal(RelayIdleState.open, back.Properties.IdleState);
            Assert.Equal(typeof(DeviceEntity), XmlContractSerializer.FromXml(xml, () => new DeviceEntity()).GetType());
        }
    }
}

/*
 * Tests the access control family of clients against the device held by a shared DeviceFixture.
 * Each test builds its own port client from the fixture's base address, a service path and the
 * fixture's user and password. Each test creates the entities it needs and reuses the tokens the
 * device hands back, so the device must keep state between calls. Because xUnit shares one fixture
 * across the class, entities outlive the test that made them. Assertions that expect an exact
 * count, such as the three paged access profiles or the single whitelist entry, rely on no other
 * test in the class adding that kind of entity.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using SharpOnvifClient.AccessControl;
using SharpOnvifClient.AccessRules;
using SharpOnvifClient.AppMgmt;
using SharpOnvifClient.AuthenticationBehavior;
using SharpOnvifClient.Credential;
using SharpOnvifClient.DoorControl;
using SharpOnvifClient.Provisioning;
using SharpOnvifClient.Schedule;
using SharpOnvifCommon;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The access control jobs (access points, doors, credentials, access rules, schedules and
    /// authentication behaviour) through their clients against the stand-in device; also the
    /// service capabilities, with those of provisioning and app management.
    /// </summary>
    public class AccessControlClientTests : IClassFixture<DeviceFixture>
    {
        /// <summary>
        /// The shared fixture; it is read only for its device's BaseUri.
        /// </summary>
        private readonly DeviceFixture fixture;

        public AccessControlClientTests(DeviceFixture fixture) => this.fixture = fixture;

        /// <summary>
        /// Plain concatenation with no separator, so BaseUri must end with a slash. For example,
        /// "doorcontrol_service" yields BaseUri + "onvif/doorcontrol_service".
        /// </summary>
        private string Uri(string service) => fixture.Device.BaseUri + "onvif/" + service;

        /// <summary>
        /// Wraps the given lines, unchanged, in VCALENDAR and VEVENT begin and end lines joined by
        /// CRLF with no trailing break. For example, Calendar("RRULE:FREQ=DAILY") gives five lines.
        /// </summary>
        private static string Calendar(params string[] eventLines) =>
            string.Join("\r\n", new[] { "BEGIN:VCALENDAR", "BEGIN:VEVENT" }.Concat(eventLines).Concat(new[] { "END:VEVENT", "END:VCALENDAR" }));

        [Fact]
        public async Task AccessPointIsCreatedDisabledAndItsStateRead()
        {
            var pacs = new PACSPortClient(Uri("accesscontrol_service"), DeviceFixture.User, DeviceFixture.Password);
            // The returned EntityType is compared with this same name, so the device must echo
            // back both the local name and the namespace.
            var door = new XmlQualifiedName("Door", "http://www.onvif.org/ver10/doorcontrol/wsdl");
            string token = (await pacs.CreateAccessPointAsync(new AccessPoint
            {
                Name = "Main entrance",
                EntityType = door,
                Entity = "Door_1",
                Capabilities = new AccessPointCapabilities { DisableAccessPoint = true },
            })).Token;

            // Assert.Single fails unless the device returns exactly one info entry for the one
            // requested token.
            AccessPointInfo info = Assert.Single((await pacs.GetAccessPointInfoAsync(new[] { token })).AccessPointInfo);
            Assert.Equal("Main entrance", info.Name);
            Assert.Equal(door, info.EntityType);

            await pacs.DisableAccessPointAsync(token);
            // The state is read after disabling and must report Enabled as false.
            Assert.False((await pacs.GetAccessPointStateAsync(token)).AccessPointState.Enabled);
        }

        [Fact]
        public async Task AccessPointTakesAnAuthenticationProfileAndExternalDecisions()
        {
            var pacs = new PACSPortClient(Uri("accesscontrol_service"), DeviceFixture.User, DeviceFixture.Password);
            var behavior = new AuthenticationBehaviorPortClient(Uri("authenticationbehavior_service"), DeviceFixture.User, DeviceFixture.Password);
            // The profile comes from the authentication behavior service but is attached on the
            // access control service, so both services must see the same token.
            string profile = (await behavior.CreateAuthenticationProfileAsync(new AuthenticationProfile { Name = "Visitors" })).Token;
            string token = (await pacs.CreateAccessPointAsync(new AccessPoint
            {
                Name = "Side door",
                Capabilities = new AccessPointCapabilities { ExternalAuthorization = true },
            })).Token;

            await pacs.SetAccessPointAuthenticationProfileAsync(token, profile);
            // A set profile must come back on the access point itself, read through
            // GetAccessPointsAsync.
            Assert.Equal(profile, Assert.Single((await pacs.GetAccessPointsAsync(new[] { token })).AccessPoint).AuthenticationProfileToken);
            await pacs.DeleteAccessPointAuthenticationProfileAsync(token);
            // After deletion the token must read as null, not as an empty string.
            Assert.Null(Assert.Single((await pacs.GetAccessPointsAsync(new[] { token })).AccessPoint).AuthenticationProfileToken);

            // Authorization is made on the point created with ExternalAuthorization set; the
            // feedback call passes null for its two optional arguments.
            await pacs.ExternalAuthorizationAsync(token, "Credential_1", "Known visitor", Decision.Granted);
            await pacs.FeedbackAsync(token, "Granted", null, "Welcome", null);
            // An unknown access point token must fault. Only the subcode's local name is checked
            // here, unlike the door test, which checks the namespace too.
            var fault = await Assert.ThrowsAsync<OnvifFaultException>(() => pacs.ExternalAuthorizationAsync("NoSuchAccessPoint", "Credential_1", null, Decision.Denied));
            Assert.Equal("NotFound", fault.Subcode.Name);
            Assert.True((await pacs.GetServiceCapabilitiesAsync()).Capabilities.AccessPointManagementSupported);
        }

        [Fact]
        public async Task DoorIsUnlockedAndLockedAndItsStateRead()
        {
            var doors = new DoorControlPortClient(Uri("doorcontrol_service"), DeviceFixture.User, DeviceFixture.Password);
            // The timings are xs:duration strings: a five-second release and a ten-second open
            // time.
            string token = (await doors.CreateDoorAsync(new Door { Name = "Front", DoorType = "pt:Door", Timings = new Timings { ReleaseTime = "PT5S", OpenTime = "PT10S" } })).Token;
            Assert.Equal("Front", Assert.Single((await doors.GetDoorInfoAsync(new[] { token })).DoorInfo).Name);

            // Unlocking must change both the logical DoorMode and the LockPhysicalState.
            await doors.UnlockDoorAsync(token);
            DoorState state = (await doors.GetDoorStateAsync(token)).DoorState;
            Assert.Equal(DoorMode.Unlocked, state.DoorMode);
            Assert.Equal(LockPhysicalState.Unlocked, state.LockPhysicalState);

            await doors.LockDoorAsync(token);
            Assert.Equal(DoorMode.Locked, (await doors.GetDoorStateAsync(token)).DoorState.DoorMode);
        }

        [Fact]
        public async Task UnknownDoorTokenGetsNotFoundFault()
        {
            var doors = new DoorControlPortClient(Uri("doorcontrol_service"), DeviceFixture.User, DeviceFixture.Password);

            var fault = await Assert.ThrowsAsync<OnvifFaultException>(() => doors.LockDoorAsync("NoSuchDoor"));
            // Checks the full qualified subcode, namespace included, not just "NotFound".
            Assert.Equal(new XmlQualifiedName("NotFound", "http://www.onvif.org/ver10/error"), fault.Subcode);
        }

        [Fact]
        public async Task CredentialWithIdentifierAndAccessProfileIsCreatedReadAndDisabled()
        {
            var credentials = new CredentialPortClient(Uri("credential_service"), DeviceFixture.User, DeviceFixture.Password);
            var card = new CredentialIdentifier { Type = new CredentialIdentifierType { Name = "pt:Card", FormatType = "WIEGAND26" }, Value = new byte[] { 0x12, 0xAB, 0x56 } };
            // The credential is created enabled with one identifier and one access profile
            // reference. The referenced profile token is not created first, so the device must
            // accept it as given.
            string token = (await credentials.CreateCredentialAsync(new OnvifCredential
            {
                CredentialHolderReference = "Holder_1",
                CredentialIdentifier = new[] { card },
                CredentialAccessProfile = new[] { new CredentialAccessProfile { AccessProfileToken = "AccessProfile_1" } },
            }, new CredentialState { Enabled = true })).Token;

            OnvifCredential credential = Assert.Single((await credentials.GetCredentialsAsync(new[] { token })).Credential);
            // Assert.Equal on byte arrays compares element by element, so the identifier value
            // must round-trip byte for byte.
            Assert.Equal(card.Value, Assert.Single(credential.CredentialIdentifier).Value);
            Assert.Equal("AccessProfile_1", Assert.Single(credential.CredentialAccessProfile).AccessProfileToken);

            // The reason given on disabling must be stored and returned with the state.
            await credentials.DisableCredentialAsync(token, "Card lost");
            CredentialState state = (await credentials.GetCredentialStateAsync(token)).State;
            Assert.False(state.Enabled);
            Assert.Equal("Card lost", state.Reason);
        }

        [Fact]
        public async Task AntipassbackViolationIsResetAndListedIdentifiersStayUntilRemoved()
        {
            var credentials = new CredentialPortClient(Uri("credential_service"), DeviceFixture.User, DeviceFixture.Password);
            // The credential starts already in violation, so that the reset below has a visible
            // effect.
            string token = (await credentials.CreateCredentialAsync(new OnvifCredential { CredentialHolderReference = "Holder_2" },
                new CredentialState { Enabled = true, AntipassbackState = new AntipassbackState { AntipassbackViolated = true } })).Token;
            Assert.True((await credentials.GetServiceCapabilitiesAsync()).Capabilities.ResetAntipassbackSupported);

            await credentials.ResetAntipassbackViolationAsync(token);
            Assert.False((await credentials.GetCredentialStateAsync(token)).State.AntipassbackState.AntipassbackViolated);

            // Each call builds a new identifier that differs only in its last byte, so the list
            // assertions match by value rather than by reference.
            CredentialIdentifierItem Card(byte number) =>
                new CredentialIdentifierItem { Type = new CredentialIdentifierType { Name = "pt:Card", FormatType = "WIEGAND26" }, Value = new byte[] { 0x12, 0xAB, number } };
            // Trace: whitelist {1, 2}, blacklist {3}, then 2 is removed from the whitelist. That
            // leaves exactly card 1 whitelisted and card 3 blacklisted.
            await credentials.AddToWhitelistAsync(new[] { Card(1), Card(2) }, null);
            await credentials.AddToBlacklistAsync(new[] { Card(3) }, null);
            await credentials.RemoveFromWhitelistAsync(new[] { Card(2) }, null);
            Assert.Equal(Card(1).Value, Assert.Single((await credentials.GetWhitelistAsync(0, null, "pt:Card", null, null, null)).Identifier).Value);
            Assert.Equal(Card(3).Value, Assert.Single((await credentials.GetBlacklistAsync(0, null, null, null, null, null)).Identifier).Value);

            await credentials.DeleteBlacklistAsync();
            // An emptied blacklist must come back with a null Identifier array, not an empty one.
            Assert.Null((await credentials.GetBlacklistAsync(0, null, null, null, null, null)).Identifier);
        }

        [Fact]
        public async Task AccessProfilesArePagedWithNextStartReference()
        {
            var rules = new AccessRulesPortClient(Uri("accessrules_service"), DeviceFixture.User, DeviceFixture.Password);
            // Creation order matters, because the paged result below is compared against this
            // exact order.
            foreach (string name in new[] { "Staff", "Visitors", "Cleaning" })
            {
                await rules.CreateAccessProfileAsync(new AccessProfile { Name = name });
            }

            // Trace with a limit of 2: the first page is Staff and Visitors plus a reference. The
            // second page, started from that reference, is Cleaning with a null reference. The
            // device must therefore page in creation order.
            GetAccessProfileListResponse first = await rules.GetAccessProfileListAsync(2, null);
            GetAccessProfileListResponse last = await rules.GetAccessProfileListAsync(2, first.NextStartReference);
            Assert.Equal(new[] { "Staff", "Visitors", "Cleaning" }, first.AccessProfile.Concat(last.AccessProfile).Select(p => p.Name));
            Assert.Null(last.NextStartReference);
        }

        [Fact]
        public async Task ScheduleWithSpecialDayGroupIsCreatedAndItsStateRead()
        {
            var schedules = new SchedulePortClient(Uri("schedule_service"), DeviceFixture.User, DeviceFixture.Password);
            // The group's one day is today's local date in yyyyMMdd form, so the schedule state
            // below counts today as special.
            string group = (await schedules.CreateSpecialDayGroupAsync(new SpecialDayGroup
            {
                Name = "Today",
                Days = Calendar("DTSTART;VALUE=DATE:" + DateTime.Now.ToString("yyyyMMdd")),
            })).Token;
            // All day by the standard calendar, but today is a special day whose one time range lasts a quarter second.
            DateTime from = DateTime.MinValue.AddHours(7), until = from.AddMilliseconds(250);
            // The standard calendar is an all-day event starting 2024-01-01, repeated daily, so by
            // the standard rule every day is covered.
            string token = (await schedules.CreateScheduleAsync(new Schedule.Schedule
            {
                Name = "Office",
                Standard = Calendar("DTSTART:20240101T000000", "DTEND:20240102T000000", "RRULE:FREQ=DAILY"),
                SpecialDays = new[] { new SpecialDaysSchedule { GroupToken = group, TimeRange = new[] { new TimePeriod { From = from, Until = until, UntilSpecified = true } } } },
            })).Token;

            Assert.Equal("Today", Assert.Single((await schedules.GetSpecialDayGroupInfoAsync(new[] { group })).SpecialDayGroupInfo).Name);
            SpecialDaysSchedule special = Assert.Single(Assert.Single((await schedules.GetSchedulesAsync(new[] { token })).Schedule).SpecialDays);
            Assert.Equal(group, special.GroupToken);
            // Until must round-trip with its milliseconds intact for this equality to hold.
            Assert.Equal(until, Assert.Single(special.TimeRange).Until);

            // SpecialDay true with Active false shows that today's special range, not the all-day
            // standard event, decides the state.
            ScheduleState state = (await schedules.GetScheduleStateAsync(token)).ScheduleState;
            Assert.True(state.SpecialDay);
            Assert.False(state.Active);
        }

        [Fact]
        public async Task ScheduleStateFollowsTheWholeRepeatRule()
        {
            var schedules = new SchedulePortClient(Uri("schedule_service"), DeviceFixture.User, DeviceFixture.Password);
            // Creates a schedule whose all-day standard event starts on start's date and repeats
            // by the given RRULE. It then returns whether the device reports that schedule active
            // now. Each call leaves a new schedule behind, named after its rule.
            async Task<bool> Active(DateTime start, string rule)
            {
                string token = (await schedules.CreateScheduleAsync(new Schedule.Schedule
                {
                    Name = rule,
                    Standard = Calendar("DTSTART;VALUE=DATE:" + start.ToString("yyyyMMdd"), "RRULE:" + rule),
                })).Token;
                return (await schedules.GetScheduleStateAsync(token)).ScheduleState.Active;
            }
            DateTime today = DateTime.Today;
            // The first two letters of the English day name, upper-cased, give the RRULE day code.
            // For example, Wednesday gives "WE".
            string weekday = today.DayOfWeek.ToString().Substring(0, 2).ToUpperInvariant();
            // The ordinal of today's weekday within the month. Days 1 to 7 give 1 and days 8 to 14
            // give 2; for example, day 17 gives 16 / 7 + 1 = 3.
            int nth = (today.Day - 1) / 7 + 1;

            // Starting four years ago, every second year hits this year, so today is an
            // occurrence.
            Assert.True(await Active(today.AddYears(-4), "FREQ=YEARLY;INTERVAL=2"));
            // Yearly occurrences fall on next month's date, never on today.
            Assert.False(await Active(today.AddMonths(1).AddYears(-4), "FREQ=YEARLY"));
            // Fourteen days back is exactly two weeks, so today is an occurrence; the next line,
            // at thirteen days, is off by one.
            Assert.True(await Active(today.AddDays(-14), "FREQ=WEEKLY"));
            Assert.False(await Active(today.AddDays(-13), "FREQ=WEEKLY"));
            // COUNT=2 allows only the occurrences 14 and 7 days ago, so today is excluded.
            Assert.False(await Active(today.AddDays(-14), "FREQ=WEEKLY;COUNT=2"));
            // Daily repetition ends yesterday, so today is outside it.
            Assert.False(await Active(today.AddDays(-14), "FREQ=DAILY;UNTIL=" + today.AddDays(-1).ToString("yyyyMMdd")));
            // Starting from the first of this month a year ago, today is the nth weekday of the
            // month, so it matches.
            Assert.True(await Active(new DateTime(today.Year - 1, today.Month, 1), "FREQ=MONTHLY;BYDAY=" + nth + weekday));
            // nth % 4 + 1 always differs from nth for nth from 1 to 5: 1 maps to 2, 2 to 3, 3 to
            // 4, 4 to 1 and 5 to 2. So today does not match.
            Assert.False(await Active(new DateTime(today.Year - 1, today.Month, 1), "FREQ=MONTHLY;BYDAY=" + (nth % 4 + 1) + weekday));
        }

        [Fact]
        public async Task ServiceCapabilitiesDescribeWhatTheServicesServe()
        {
            var doors = new DoorControlPortClient(Uri("doorcontrol_service"), DeviceFixture.User, DeviceFixture.Password);
            Assert.True((await doors.GetServiceCapabilitiesAsync()).Capabilities.ClientSuppliedTokenSupported);
            // The client supplies the token itself, and the door must then be readable under that
            // same token.
            await doors.SetDoorAsync(new Door { token = "Door_Back", Name = "Back", DoorType = "pt:Door" });
            Assert.Equal("Back", Assert.Single((await doors.GetDoorInfoAsync(new[] { "Door_Back" })).DoorInfo).Name);

            var rules = new AccessRulesPortClient(Uri("accessrules_service"), DeviceFixture.User, DeviceFixture.Password);
            // The 10u literal is unsigned so that it matches the type of MaxLimit for
            // Assert.Equal.
            Assert.Equal(10u, (await rules.GetServiceCapabilitiesAsync()).Capabilities.MaxLimit);
            var behavior = new AuthenticationBehaviorPortClient(Uri("authenticationbehavior_service"), DeviceFixture.User, DeviceFixture.Password);
            Assert.True((await behavior.GetServiceCapabilitiesAsync()).Capabilities.ClientSuppliedTokenSupported);
            var schedules = new SchedulePortClient(Uri("schedule_service"), DeviceFixture.User, DeviceFixture.Password);
            Assert.True((await schedules.GetServiceCapabilitiesAsync()).Capabilities.StateReportingSupported);

            var provisioning = new ProvisioningServiceClient(Uri("provisioning_service"), DeviceFixture.User, DeviceFixture.Password);
            // The provisioning capabilities must list exactly one source, whose video source token
            // is used for the move and the usage read.
            string source = Assert.Single((await provisioning.GetServiceCapabilitiesAsync()).Capabilities.Source).VideoSourceToken;
            await provisioning.TiltMoveAsync(source, TiltDirection.Up, null);
            // Tilt usage comes back as a string and must read "1" after the one move made here.
            Assert.Equal("1", (await provisioning.GetUsageAsync(source)).Usage.Tilt);
            var apps = new AppManagementClient(Uri("appmgmt_service"), DeviceFixture.User, DeviceFixture.Password);
            Assert.False((await apps.GetServiceCapabilitiesAsync()).Capabilities.Licensing);
        }

        [Fact]
        public async Task AuthenticationProfileWithSecurityLevelIsCreatedAndRead()
        {
            var behavior = new AuthenticationBehaviorPortClient(Uri("authenticationbehavior_service"), DeviceFixture.User, DeviceFixture.Password);
            // The security level asks for card and then PIN, numbered by Order, inside a single
            // recognition group.
            string level = (await behavior.CreateSecurityLevelAsync(new SecurityLevel
            {
                Name = "Card and PIN",
                Priority = 2,
                RecognitionGroup = new[] { new RecognitionGroup { RecognitionMethod = new[]
                {
                    new RecognitionMethod { RecognitionType = "pt:Card", Order = 1 },
                    new RecognitionMethod { RecognitionType = "pt:PIN", Order = 2 },
                } } },
            })).Token;
            string profile = (await behavior.CreateAuthenticationProfileAsync(new AuthenticationProfile { Name = "Office hours", DefaultSecurityLevelToken = level })).Token;

            Assert.Equal(level, Assert.Single((await behavior.GetAuthenticationProfilesAsync(new[] { profile })).AuthenticationProfile).DefaultSecurityLevelToken);
            Assert.Equal(2, Assert.Single((await behavior.GetSecurityLevelInfoAsync(new[] { level })).SecurityLevelInfo).Priority);
            SecurityLevel read = Assert.Single((await behavior.GetSecurityLevelsAsync(new[] { level })).SecurityLevel);
            // A sequence comparison, so the device must return the recognition methods in the
            // order they were given.
            Assert.Equal(new[] { "pt:Card", "pt:PIN" }, Assert.Single(read.RecognitionGroup).RecognitionMethod.Select(m => m.RecognitionType));
        }
    }
}

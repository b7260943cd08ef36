// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The schedule service: schedules and special day groups, and whether a schedule is active now
    /// by its iCalendar periods (in the device's local time).
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tsc = "http://www.onvif.org/ver10/schedule/wsdl";

        private readonly EntityStore schedules = new EntityStore(Tsc, "Schedule", null, "Name", "Description");

        private readonly EntityStore specialDayGroups = new EntityStore(Tsc, "SpecialDayGroup", null, "Name", "Description");

        private void AddScheduleService()
        {
            var operations = new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetScheduleState"] = request => ScheduleState(schedules.Find(request.Element(Tsc + "Token")?.Value).Entity, DateTime.Now),
                // Not every iCalendar recurrence: only FREQ, INTERVAL, UNTIL, COUNT and BYDAY count.
                ["GetServiceCapabilities"] = _ => new XElement(Tsc + "GetServiceCapabilitiesResponse", new XElement(Tsc + "Capabilities",
                    new XAttribute("MaxLimit", MaxLimit), new XAttribute("MaxSchedules", MaxItems), new XAttribute("MaxTimePeriodsPerDay", MaxItems),
                    new XAttribute("MaxSpecialDayGroups", MaxItems), new XAttribute("MaxDaysInSpecialDayGroup", MaxItems),
                    new XAttribute("MaxSpecialDaysSchedules", MaxItems), new XAttribute("ExtendedRecurrenceSupported", false),
                    new XAttribute("SpecialDaysSupported", true), new XAttribute("StateReportingSupported", true), new XAttribute("ClientSuppliedTokenSupported", true))),
            };
            AddEntityOperations(operations, schedules);
            AddEntityOperations(operations, specialDayGroups);
            AddService("schedule_service", Tsc, operations);
        }

        /// <summary>
        /// On a day of one of its special day groups a schedule is active in that group's time
        /// ranges (all day when it has none); on other days in its standard periods.
        /// </summary>
        private XElement ScheduleState(XElement schedule, DateTime now)
        {
            var specialDays = schedule.Elements(Tsc + "SpecialDays").ToList();
            var today = specialDays.Where(s => InCalendar(specialDayGroups.Lookup(s.Element(Tsc + "GroupToken")?.Value)?.Entity.Element(Tsc + "Days")?.Value, now)).ToList();
            bool active = today.Count > 0
                ? today.Any(s => !s.Elements(Tsc + "TimeRange").Any() || s.Elements(Tsc + "TimeRange").Any(r => InTimeRange(r, now)))
                : InCalendar(schedule.Element(Tsc + "Standard")?.Value, now);
            return new XElement(Tsc + "GetScheduleStateResponse", new XElement(Tsc + "ScheduleState",
                new XElement(Tsc + "Active", active),
                specialDays.Count > 0 ? new XElement(Tsc + "SpecialDay", today.Count > 0) : null));
        }

        private static bool InTimeRange(XElement range, DateTime now)
        {
            TimeSpan from = DateTime.Parse(range.Element(Tsc + "From").Value, CultureInfo.InvariantCulture).TimeOfDay;
            XElement until = range.Element(Tsc + "Until");
            return from <= now.TimeOfDay && now.TimeOfDay < (until == null ? TimeSpan.FromDays(1) : DateTime.Parse(until.Value, CultureInfo.InvariantCulture).TimeOfDay);
        }

        /// <summary>
        /// True when now falls in one of the calendar's events: from DTSTART to DTEND (a date alone
        /// lasts the day), and with an RRULE again from each day the rule gives (DTSTART's the
        /// first), as many times as its COUNT and none starting after its UNTIL.
        /// </summary>
        private static bool InCalendar(string calendar, DateTime now)
        {
            foreach (string calendarEvent in Regex.Split(calendar ?? string.Empty, "BEGIN:VEVENT").Skip(1))
            {
                string startText = CalendarProperty(calendarEvent, "DTSTART");
                string endText = CalendarProperty(calendarEvent, "DTEND");
                DateTime start = CalendarTime(startText);
                TimeSpan length = endText != null ? CalendarTime(endText) - start : startText.Length == 8 ? TimeSpan.FromDays(1) : TimeSpan.Zero;
                // Without an RRULE the event happens once.
                var rule = (CalendarProperty(calendarEvent, "RRULE") ?? "COUNT=1").Split(';').Select(part => part.Split('=', 2)).Where(part => part.Length == 2)
                    .ToDictionary(part => part[0].ToUpperInvariant(), part => part[1].ToUpperInvariant());
                int? count = rule.TryGetValue("COUNT", out string countText) ? int.Parse(countText, CultureInfo.InvariantCulture) : null;
                // A date alone as UNTIL takes in that whole day.
                DateTime until = !rule.TryGetValue("UNTIL", out string untilText) ? DateTime.MaxValue
                    : untilText.Length == 8 ? CalendarTime(untilText).AddDays(1).AddTicks(-1) : CalendarTime(untilText);
                int occurrences = 0;
                for (DateTime day = start.Date; day <= now.Date && day + start.TimeOfDay <= until && occurrences != count; day = day.AddDays(1))
                {
                    if (day == start.Date || RecursOn(rule, start, day))
                    {
                        occurrences++;
                        if (day + start.TimeOfDay <= now && now < day + start.TimeOfDay + length)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when a rule from the start recurs on the day: each INTERVAL'th day, week (from
        /// Monday), month or year by its FREQ, on the days its BYDAY names (a weekday, or with a
        /// number its nth, or from the end nth, in the month or year), or without BYDAY on the
        /// start's weekday, day of the month or date.
        /// </summary>
        private static bool RecursOn(Dictionary<string, string> rule, DateTime start, DateTime day)
        {
            int interval = rule.TryGetValue("INTERVAL", out string intervalText) ? int.Parse(intervalText, CultureInfo.InvariantCulture) : 1;
            string[] byDay = rule.TryGetValue("BYDAY", out string byDayText) ? byDayText.Split(',') : new string[0];
            string frequency = rule.GetValueOrDefault("FREQ");
            bool yearly = frequency == "YEARLY";
            int position = yearly ? day.DayOfYear : day.Day;
            int periodLength = yearly ? (DateTime.IsLeapYear(day.Year) ? 366 : 365) : DateTime.DaysInMonth(day.Year, day.Month);
            bool onByDay = byDay.Any(item =>
            {
                if (!item.EndsWith(WeekdayCode(day), StringComparison.Ordinal))
                {
                    return false;
                }
                int n = item.Length == 2 ? 0 : int.Parse(item[..^2], CultureInfo.InvariantCulture);
                return n == 0 || (n > 0 ? (position - 1) / 7 + 1 == n : (periodLength - position) / 7 + 1 == -n);
            });
            DateTime Monday(DateTime date) => date.AddDays(-(((int)date.DayOfWeek + 6) % 7));
            return frequency switch
            {
                "DAILY" => (day - start.Date).Days % interval == 0 && (byDay.Length == 0 || onByDay),
                "WEEKLY" => (Monday(day) - Monday(start.Date)).Days / 7 % interval == 0 && (byDay.Length == 0 ? day.DayOfWeek == start.DayOfWeek : onByDay),
                "MONTHLY" => ((day.Year - start.Year) * 12 + day.Month - start.Month) % interval == 0 && (byDay.Length == 0 ? day.Day == start.Day : onByDay),
                "YEARLY" => (day.Year - start.Year) % interval == 0 && (byDay.Length == 0 ? day.Month == start.Month && day.Day == start.Day : onByDay),
                _ => false,
            };
        }

        private static string WeekdayCode(DateTime day) => day.DayOfWeek.ToString().Substring(0, 2).ToUpperInvariant();

        private static string CalendarProperty(string calendarEvent, string name)
        {
            Match match = Regex.Match(calendarEvent, "^" + name + "[^:\r\n]*:(.*?)\r?$", RegexOptions.Multiline);
            return match.Success ? match.Groups[1].Value.Trim() : null;
        }

        private static DateTime CalendarTime(string text)
        {
            DateTime time = DateTime.ParseExact(text.TrimEnd('Z'), new[] { "yyyyMMdd'T'HHmmss", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            return text.EndsWith("Z") ? DateTime.SpecifyKind(time, DateTimeKind.Utc).ToLocalTime() : time;
        }
    }
}

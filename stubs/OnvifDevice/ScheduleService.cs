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
        /// lasts the day), and with an RRULE again each day, or each day its BYDAY names.
        /// </summary>
        private static bool InCalendar(string calendar, DateTime now)
        {
            foreach (string calendarEvent in Regex.Split(calendar ?? string.Empty, "BEGIN:VEVENT").Skip(1))
            {
                string startText = CalendarProperty(calendarEvent, "DTSTART");
                string endText = CalendarProperty(calendarEvent, "DTEND");
                string rule = CalendarProperty(calendarEvent, "RRULE");
                DateTime start = CalendarTime(startText);
                TimeSpan length = endText != null ? CalendarTime(endText) - start : startText.Length == 8 ? TimeSpan.FromDays(1) : TimeSpan.Zero;
                if (rule == null)
                {
                    if (start <= now && now < start + length)
                    {
                        return true;
                    }
                    continue;
                }
                string days = Regex.Match(rule, "BYDAY=([A-Z,]+)").Groups[1].Value;
                for (DateTime day = now.Date.AddDays(-1); day <= now.Date; day = day.AddDays(1))
                {
                    DateTime from = day + start.TimeOfDay;
                    bool onDay = days.Length == 0 || days.Contains(day.DayOfWeek.ToString().Substring(0, 2).ToUpperInvariant());
                    if (day >= start.Date && onDay && from <= now && now < from + length)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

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

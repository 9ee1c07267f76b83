// Stand-in for Ical.Net: the calendar, event, date and serializer types that the timeshare
// schedule export calls. Writes an RFC 5545 VCALENDAR with one all-day VEVENT per entry.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ical.Net
{
    public class Calendar
    {
        public IList<CalendarComponents.CalendarEvent> Events { get; } = new List<CalendarComponents.CalendarEvent>();
    }
}

namespace Ical.Net.DataTypes
{
    public class CalDateTime
    {
        public CalDateTime(DateTime value)
        {
            Value = value;
        }

        public DateTime Value { get; }
    }
}

namespace Ical.Net.CalendarComponents
{
    public class CalendarEvent
    {
        public string Uid { get; set; } = Guid.NewGuid().ToString();
        public string Summary { get; set; }
        public string Description { get; set; }
        public DataTypes.CalDateTime DtStart { get; set; }
    }
}

namespace Ical.Net.Serialization
{
    public class SerializationContext
    {
    }

    public class CalendarSerializer
    {
        public CalendarSerializer(SerializationContext context)
        {
        }

        public string SerializeToString(Calendar calendar)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//west//timeshare//EN\r\n");
            foreach (CalendarComponents.CalendarEvent e in calendar.Events)
            {
                sb.Append("BEGIN:VEVENT\r\n");
                sb.Append("UID:").Append(e.Uid).Append("\r\n");
                sb.Append("DTSTAMP:").Append(DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'")).Append("\r\n");
                if (e.DtStart != null)
                    sb.Append("DTSTART;VALUE=DATE:").Append(e.DtStart.Value.ToString("yyyyMMdd")).Append("\r\n");
                if (e.Summary != null)
                    sb.Append("SUMMARY:").Append(Escape(e.Summary)).Append("\r\n");
                if (e.Description != null)
                    sb.Append("DESCRIPTION:").Append(Escape(e.Description)).Append("\r\n");
                sb.Append("END:VEVENT\r\n");
            }
            sb.Append("END:VCALENDAR\r\n");
            return sb.ToString();
        }

        public void Serialize(Calendar calendar, Stream stream, Encoding encoding)
        {
            byte[] bytes = encoding.GetBytes(SerializeToString(calendar));
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\n", "\\n");
        }
    }
}

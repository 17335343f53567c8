/*
 * Writes each log4net event as one XML Event element holding the logger name, timestamp, level
 * display name and rendered message.
 */
using log4net.Layout;
using log4net.Core;
using System.Xml;

namespace WPA30Session
{
    public class XmlLogger : XmlLayoutBase
    {
       protected override void FormatXml(XmlWriter writer, LoggingEvent loggingEvent)
       {
            writer.WriteStartElement("Event");

            writer.WriteStartElement("Logger");
            writer.WriteString(loggingEvent.LoggerName);
            writer.WriteEndElement();

            writer.WriteStartElement("TimeStamp");
           // Uses a month/day/year, 12-hour clock with milliseconds and an AM/PM marker, so
           // entries sort by time only when the marker is read too.
           writer.WriteString(loggingEvent.TimeStamp.ToString("MM/dd/yyyy hh:mm:ss.fff tt"));
            writer.WriteEndElement();

            writer.WriteStartElement("Level");
            writer.WriteString(loggingEvent.Level.DisplayName);
            writer.WriteEndElement();

            writer.WriteStartElement("Message");
            writer.WriteString(loggingEvent.RenderedMessage);
            writer.WriteEndElement();

            // Closes Event, the only element still open here.
            writer.WriteEndElement();
       }
    }
}

using System.Diagnostics;

namespace Jalmetix.Helpers.EventLog
{
    /// <summary>
    /// The IEventLogger over the Windows event log.
    /// </summary>
    internal class EventLogger : IEventLogger
    {
        /// <summary>
        /// Each member passes its arguments unchanged to the static EventLog method of the same
        /// name; the class holds no state.
        /// </summary>
        void IEventLogger.WriteEntry(string source, string entry, EventLogEntryType eventLogType)
        {
            System.Diagnostics.EventLog.WriteEntry(source, entry, eventLogType);
        }

        bool IEventLogger.SourceExists(string source)
        {
            return System.Diagnostics.EventLog.SourceExists(source);
        }

        void IEventLogger.CreateEventSource(string source, string logName)
        {
            System.Diagnostics.EventLog.CreateEventSource(source, logName);
        }
    }
}

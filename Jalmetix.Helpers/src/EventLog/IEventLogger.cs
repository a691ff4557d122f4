using System.Diagnostics;

namespace Jalmetix.Helpers.EventLog
{
    /// <summary>
    /// EventLogger interface
    /// </summary>
    public interface IEventLogger
    {
        /// <summary>
        /// Writes an entry to an already existing event source.
        /// </summary>
        /// <param name="source">The source to write to.</param>
        /// <param name="entry">The message for the entry to write.</param>
        /// <param name="eventLogType">The log entry type.</param>
        void WriteEntry(string source, string entry, EventLogEntryType eventLogType);

        /// <summary>
        /// Determines wether or not a source exists.
        /// </summary>
        /// <param name="source">The source to look for.</param>
        /// <returns>Returns wether or not a source exists.</returns>
        bool SourceExists(string source);

        /// <summary>
        /// Creates a source if it does not previously exist.
        /// </summary>
        /// <param name="source">The source to create.</param>
        /// <param name="logName">The logfile name to create.</param>
        void CreateEventSource(string source, string logName);

    }

    /// <summary>
    /// Factory to produce IEventLogger objects.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Create a new event logger.
        /// </summary>
        /// <returns>A new IEventLogger.</returns>
        IEventLogger New_EventLogger();
    }
}

/*
 * Records exceptions and plain messages as entries in the Windows event log under a source named
 * by the caller. ExceptionToString turns an exception, a session id and an optional correlation id
 * into a tagged text block. The write methods register the source in the Application log when it
 * is missing, cut the text to MAX_EVENTLOG_MESSAGE characters, write one entry and close the log
 * handle. Any failure along the way is rethrown as an EventLogWriterException that carries the
 * exception or message that could not be written.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Security;

namespace Garvidor.Common
{
    /// <summary>
    /// Writes messages and exceptions to the Windows application event log.
    /// </summary>
    public class EventLogWriter
    {
        /// <summary>
        /// Entries longer than this many characters are cut to their first 32000 characters before
        /// writing, and the cut can split a closing tag, so the stored text may end partway through
        /// an element.
        /// </summary>
        private static int MAX_EVENTLOG_MESSAGE = 32000;

        /// <summary>
        /// Writes the information from an exception to a string.
        /// </summary>
        /// <param name="LoggedException">
        /// Exception to write to the string.
        /// </param>
        /// <returns>
        /// A string with the exception details.
        /// </returns>
        public static String ExceptionToString(Exception LoggedException, Guid SessionId, Guid? correlationId = null)
        {
            StringBuilder ErrorBuffer = new StringBuilder();
            // A null exception yields an empty string, not an empty tag pair.
            if (LoggedException != null)
            {
                ErrorBuffer.Append("<exception>");
                // The correlation tag is written only when an id is passed, and it comes before
                // the session id.
                if (correlationId != null)
                {
                    ErrorBuffer.Append(String.Format("<correlationid>{0}</correlationid>",correlationId));
                }
                ErrorBuffer.Append(String.Format("<sessionid>{0}</sessionid>", SessionId.ToString()));
                ErrorBuffer.Append(String.Format("<message>{0}</message>", SecurityElement.Escape(LoggedException.Message)));
                ErrorBuffer.Append(String.Format("<stackTrace>{0}</stackTrace>", SecurityElement.Escape(LoggedException.StackTrace)));
                // machinetime is local time in the current culture's default format, unlike the
                // UTC stamps of DateTimeStreamWriter.
                ErrorBuffer.Append(String.Format("<machinetime>{0}</machinetime>", DateTime.Now.ToString()));
                ErrorBuffer.Append(String.Format("<source>{0}</source>", SecurityElement.Escape(LoggedException.Source)));
                // The inner exception is written with its full ToString, which includes its type,
                // message, stack trace and any deeper inner exceptions.
                if (LoggedException.InnerException != null)
                    ErrorBuffer.Append(String.Format("<innerexception>{0}</innerexception>", SecurityElement.Escape(LoggedException.InnerException.ToString())));
                // Module and Function are added only for BaseException and its subclasses.
                if (LoggedException is Garvidor.Common.BaseException)
                {
                    ErrorBuffer.Append(String.Format("<module>{0}</module>", (LoggedException as Garvidor.Common.BaseException).Module));
                    ErrorBuffer.Append(String.Format("<function>{0}</function>", (LoggedException as Garvidor.Common.BaseException).Function));
                }

                ErrorBuffer.Append("</exception>");
            }
            return ErrorBuffer.ToString();
        }

        /// <summary>
        /// Write an error to the specified application log.
        /// </summary>
        /// <param name="SessionId"></param>
        /// <param name="ApplicationName"></param>
        /// <param name="LoggedException">Exception to log in string form.</param>
        /// <param name="EventType">Event log entry type here.</param>
        /// <param name="EventID">Numeric event id for the event.</param>
        public static void WriteToApplicationLog(
            Guid SessionId,
            String ApplicationName,
            Exception LoggedException,
            EventLogEntryType EventType,
            int EventID)
        {
            try 
            {
                // A missing source is registered in the Application log before the write.
                if( !EventLog.SourceExists( ApplicationName ) )
                    EventLog.CreateEventSource( ApplicationName, "Application" );

                EventLog log = new EventLog();
                try
                {
                    log.Source = ApplicationName;
                    // This overload never passes a correlation id, so its entries have no
                    // correlationid tag.
                    String message = ExceptionToString(LoggedException, SessionId);
                    if (message != null && message.Length > MAX_EVENTLOG_MESSAGE)
                        message = message.Substring(0, MAX_EVENTLOG_MESSAGE);
                    
                    log.WriteEntry(
                        message,
                        EventType,
                        EventID);
                }
                finally
                {
                    // Close runs even when WriteEntry throws, so the handle is released before the
                    // outer catch wraps the error.
                    log.Close();
                }

            } 
            catch( Exception ex ) 
            {
                throw new EventLogWriterException("Could not write error: " + LoggedException + " ---*>",ex);
            }
        }

        public static Guid WriteToApplicationLogWithCorrelationId(
            Guid SessionId,
            String ApplicationName,
            Exception LoggedException,
            EventLogEntryType EventType,
            int EventID)
        {
            try
            {
                if (!EventLog.SourceExists(ApplicationName))
                    EventLog.CreateEventSource(ApplicationName, "Application");

                EventLog log = new EventLog();
                try
                {
                    log.Source = ApplicationName;
                    // A new id per call ties this entry to the returned value, so the caller can
                    // quote it and find the matching entry.
                    var correlationId = Guid.NewGuid();
                    String message = ExceptionToString(LoggedException, SessionId, correlationId);
                    if (message != null && message.Length > MAX_EVENTLOG_MESSAGE)
                        message = message.Substring(0, MAX_EVENTLOG_MESSAGE);

                    log.WriteEntry(
                        message,
                        EventType,
                        EventID);
                    // The id is returned only after WriteEntry succeeds; on failure the caller
                    // gets the EventLogWriterException instead.
                    return correlationId;
                }
                finally
                {
                    log.Close();
                }
            }
            catch ( Exception ex ) 
            {
                throw new EventLogWriterException("Could not write error: " + LoggedException.ToString()+ " ---*>",ex);
            }
        }


        /// <summary>
        /// Write an error to the specified application log.
        /// </summary>
        /// <param name="SessionId"></param>
        /// <param name="ApplicationName"></param>
        /// <param name="Message">Message to log.</param>
        /// <param name="EventType">Event log entry type here.</param>
        /// <param name="EventID">Numeric event id for the event.</param>
		public static void WriteToApplicationLog(
		    Guid SessionId,
			String ApplicationName,
			String  Message,
			EventLogEntryType EventType, 
			int EventID)
		{
            try
            {
                if (!EventLog.SourceExists(ApplicationName))
                    EventLog.CreateEventSource(ApplicationName, "Application");

                EventLog log = new EventLog();
                try
                {
                    log.Source = ApplicationName;
                    // A null message is logged as the text null, so the length check below always
                    // has a string.
                    if (Message == null)
                        Message = "null";
                    if (Message.Length > MAX_EVENTLOG_MESSAGE)
                        Message = Message.Substring(0, MAX_EVENTLOG_MESSAGE);

                    log.WriteEntry(Message,
                        EventType,
                        EventID);
                }
                finally
                {
                    log.Close();
                }

            }
            catch (Exception ex)
            {
                // Message here is the text after any null replacement or truncation.
                throw new EventLogWriterException("Could not write error: " + Message + " ---*>", ex);
            }
		}


    }
}

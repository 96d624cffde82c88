using System;

namespace Garvidor.Common
{
    /// <summary>
    /// Raised by EventLogWriter when an entry cannot be written to the event log.
    /// </summary>
    public class EventLogWriterException : BaseException
    {
        public EventLogWriterException(string sMessage, Exception innerException) : base(sMessage, innerException) { }
    }
}

/*
 * Defines four exception types, one per failure area, each deriving from LorbeRexException so
 * callers can catch a single area or every bridge error through the shared base. Every type offers
 * the same three constructors, passing a message, an inner error, or both straight to the base.
 */
using System;
using Garvidor.Architectural.LorbeRex;

namespace Garvidor.Enterprise.LorbeRex
{
    public class BODataImporterException : LorbeRexException
    {
        public BODataImporterException(string message) : 
            base(message) { }

        /// <summary>
        /// Uses the inner error's message as this exception's message; a null argument throws
        /// NullReferenceException before the base constructor runs.
        /// </summary>
        public BODataImporterException(Exception innerException) : 
            base(innerException.Message, innerException) { }

        public BODataImporterException(string message, Exception innerException) : 
            base(message, innerException) { }
    }

    public class XmlMapperException : LorbeRexException
    {
        public XmlMapperException(string message) : 
            base(message) { }

        /// <summary>
        /// Reuses the inner error's message the same way, so a wrapped failure reads like its
        /// cause.
        /// </summary>
        public XmlMapperException(Exception innerException) : 
            base(innerException.Message, innerException) { }

        public XmlMapperException(string message, Exception innerException) : 
            base(message, innerException) { }
    }

    public class QueueConnectionException : LorbeRexException
    {
        public QueueConnectionException(string message) : 
            base(message) { }

        public QueueConnectionException(Exception innerException) : 
            base(innerException.Message, innerException) { }

        public QueueConnectionException(string message, Exception innerException) : 
            base(message, innerException) { }
    }

    public class SchedulerServiceException : LorbeRexException
    {        
        public SchedulerServiceException(string message) : 
            base(message) { }

        /// <summary>
        /// This one also reads innerException.Message, so the argument must not be null.
        /// </summary>
        public SchedulerServiceException(Exception innerException) : 
            base(innerException.Message, innerException) { }

        public SchedulerServiceException(string message, Exception innerException) : 
            base(message, innerException) { }
    }
}

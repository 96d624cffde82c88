/*
 * Gives the data-access methods one exception type to throw; all four constructors pass their
 * message and inner exception straight to BaseException, so callers catch a single type.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.Architectural
{
    /// <summary>
    /// Exception class for DocumentCommands.
    /// </summary>
    public class DocumentCommandsException : BaseException
    {
        public DocumentCommandsException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }

        public DocumentCommandsException(Exception innerException)
            : base(innerException)
        {
        }

        public DocumentCommandsException()
            : base()
        {
        }

        public DocumentCommandsException(String sMessage)
            : base(sMessage)
        { 
        }
    }
}

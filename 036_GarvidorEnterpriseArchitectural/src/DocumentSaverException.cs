using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.Architectural
{
    /// <summary>
    /// DocumentSaverException the exception class for the <see cref="DocumentSaver"/>
    /// </summary>
    public class DocumentSaverException : BaseException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentSaverException"/> class.
        /// </summary>
        /// <param name="sMessage">the exception message.</param>
        /// <param name="innerException">the inner exception that caused this exception.</param>
        public DocumentSaverException(string sMessage, Exception innerException) : base(sMessage, innerException) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentSaverException"/> class.
        /// </summary>
        /// <param name="innerException">the inner exception that caused this exception.</param>
        public DocumentSaverException(Exception innerException) : base(innerException) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentSaverException"/> class.
        /// </summary>
        public DocumentSaverException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentSaverException"/> class.
        /// </summary>
        /// <param name="sMessage">the exception message.</param>
        public DocumentSaverException(string sMessage) : base(sMessage) { }



    }
}

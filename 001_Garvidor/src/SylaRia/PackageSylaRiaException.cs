using System;
using Garvidor.Common;

namespace SylaRia
{
    /// <summary>
    /// Defines the PackageSylaRiaException class.
    /// </summary>
    internal class PackageSylaRiaException : BaseException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <c>PackageSylaRiaException</c> class.
        /// </summary>
        /// <param name="sMessage">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public PackageSylaRiaException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <c>PackageSylaRiaException</c> class.
        /// </summary>
        /// <param name="innerException">The inner exception.</param>
        public PackageSylaRiaException(Exception innerException)
            : base(innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <c>PackageSylaRiaException</c> class.
        /// </summary>
        public PackageSylaRiaException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <c>PackageSylaRiaException</c> class.
        /// </summary>
        /// <param name="sMessage">The string message.</param>
        public PackageSylaRiaException(string sMessage)
            : base(sMessage)
        { }

        #endregion
    }
}

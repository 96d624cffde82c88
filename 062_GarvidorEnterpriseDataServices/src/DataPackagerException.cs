using System;
using System.Linq;
using Garvidor.Common;

namespace Garvidor.Enterprise.DataServices
{
    /// <summary>
    /// DataPackagerException class (inherits from BaseException)
    /// </summary>
    public class DataPackagerException : BaseException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sMessage">message text</param>
        /// <param name="innerException">original exception</param>
        public DataPackagerException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">original exception</param>
        public DataPackagerException(Exception innerException)
            : base(innerException)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DataPackagerException()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sMessage">message text</param>
        public DataPackagerException(string sMessage)
            : base(sMessage)
        {
        }
    }
}

/*
 * Defines an exception whose four constructors pass their arguments unchanged to the matching
 * BaseException constructor and add no state of their own.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.Utilities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Architectural.LorsaFen
{
    public class LorsaFenException : BaseException
    {
        public LorsaFenException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        {

        }

        public LorsaFenException(Exception innerException)
            : base(innerException)
        {
        }

        /// <summary>
        /// With no initializer, this form calls BaseException's parameterless constructor.
        /// </summary>
        public LorsaFenException() { }

        public LorsaFenException(string sMessage)
            : base(sMessage) { }
    }
}

/*
 * Gives the mapper its own exception type so callers can catch its failures separately, and each
 * constructor hands its arguments unchanged to BaseException.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.Mappers
{
    public class XMLDXFileException : BaseException
    {
        # region Constructs

        public XMLDXFileException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }

        public XMLDXFileException(Exception innerException)
            : base(innerException)
        {
        }

        /// <summary>
        /// Sets neither message nor cause and calls BaseException's parameterless constructor.
        /// </summary>
        public XMLDXFileException()
        {
        }

        public XMLDXFileException(string sMessage)
            : base(sMessage)
        {
        }

        # endregion
    }
}

/*
 * Defines an exception for invalid configuration that holds no state of its own. Each of its four
 * constructors passes its optional message and wrapped cause unchanged to BaseException, so all
 * reporting behaviour comes from that base.
 */
using System;

namespace Garvidor.Common
{
    public class ConfigException : BaseException
    {

        /// <summary>
        /// This constructor is the one used when the code explicitly needs to raise an exception.
        /// Although the sMessage can contain the format strings {0}-{9}, we limit this to parameters
        /// as few as possible. 
        /// 
        /// </summary>
        /// <param name="sMessage">
        /// This is the message to be raised with the exception. Please note that the
        /// ceAPI will use this string, so we limit the usage ot format strings
        /// to minimum (preferable none).
        /// </param>
        public ConfigException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }


        /// <summary>
        /// This constructor is called from one of the catch sections in a try/catch
        /// clause.
        /// </summary>
        /// <param name="innerException">
        /// This value is supposed to represent the exception that had been thrown within
        /// the try section.
        /// </param>
        public ConfigException(Exception innerException)
            : base(innerException)
        {
        }


        /// <summary>
        /// Has no base call, so the base's parameterless constructor runs implicitly and neither a
        /// message nor an inner exception is supplied.
        /// </summary>
        public ConfigException()
        {
        }


        /// <summary>
        /// Forwards only the message to the base and leaves the inner exception unset.
        /// </summary>
        public ConfigException(string sMessage)
            : base(sMessage)
        {
        }
    }
}

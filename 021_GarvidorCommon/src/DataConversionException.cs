using System;

namespace Garvidor.Common
{

    /// <!--MyDoc-->
    /// <summary>
    /// This exception is provided so to be used in the cases where data from UI needs to be converted into a  
    /// business-logic related data.
    /// </summary>
    /// <!--EndMyDoc-->
    public class DataConversionException : BaseException
    {
        /// <!--MyDoc-->
        /// <summary>
        /// This constructor is supposed to be called by the code that raises 
        /// the exceptions of DataConversion type.
        /// </summary>
        /// <param name="sMessage">
        /// This is the message to be raised with the exception. Please note that the
        /// ceAPI will use this string, so we limit the usage ot format strings
        /// to minimum (preferable none).
        /// </param>
        /// <param name="innerException">
        /// This is a place holder for the exception that may had been raised within
        /// the code, before this object was instantiated, so to give a chance to
        /// catching exceptions to view the source.
        /// </param>
        /// <!--EndMyDoc-->
        public DataConversionException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }


        /// <!--MyDoc-->
        /// <summary>
        /// This version of the constructor is desingned so to be called
        /// within the scope of the catchers. Absense of the text parameter will prompt
        /// to use the inner exception message. 
        /// </summary>
        /// <param name="innerException">
        /// This is the place holder for the exception that was thrown before the
        /// exception is being instantiated.
        /// </param>
        /// <!--EndMyDoc-->
        public DataConversionException(Exception innerException)
            : base(innerException)
        {
        }


        /// <!--MyDoc-->
        /// <summary>
        /// This version of the constructor is called within a code segment different
        /// from the catchers, and they do not have a valid place holder for the InnerException
        /// parameter.
        /// </summary>
        /// <!--EndMyDoc-->
        public DataConversionException()
        {
        }


        /// <!--MyDoc-->
        /// <summary>
        /// This constructor is called on the same bases as the empty
        /// cinstructor, except that the message in this version can have the 
        /// .NET format string params, with {0}-{9} place holders.
        /// </summary>
        /// <param name="sMessage">
        /// This is the message to be raised with the exception. Please note that the
        /// ceAPI will use this string, so we limit the usage ot format strings
        /// to minimum (preferable none).
        /// </param>
        /// <!--EndMyDoc-->
        public DataConversionException(string sMessage)
            : base(sMessage)
        {
        }
    }
}

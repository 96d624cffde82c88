/*
 * Declares an exception type whose four constructors each pass their arguments unchanged to the
 * matching BaseException constructor.
 */
using System;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
    public class AssessmentHelperException : Garvidor.Common.BaseException
    {
        public AssessmentHelperException(string sMessage, System.Exception innerException)
            : base(sMessage, innerException) {}
        
        public AssessmentHelperException(Exception innerException)
            : base(innerException) {}
      
        /// <summary>
        /// Implicitly calls the base parameterless constructor, so no message or inner exception is
        /// supplied.
        /// </summary>
        public AssessmentHelperException() {}
        
        public AssessmentHelperException(string sMessage)
            : base(sMessage) {}
    }

}

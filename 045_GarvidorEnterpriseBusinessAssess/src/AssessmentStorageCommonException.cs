/*
 * Defines an exception type for assessment storage whose four constructors each forward their
 * arguments unchanged to the matching BaseException constructor, adding no state of its own.
 */
using System;

using Garvidor.Common;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon
{
    public class AssessmentStorageCommonException : BaseException
    {
        #region Constructors

        public AssessmentStorageCommonException(string sMessage, Exception innerException) 
            : base(sMessage, innerException)
        {
        }

        public AssessmentStorageCommonException(Exception innerException)
            : base(innerException)
        {
        }

        /// <summary>
        /// With no initializer, this constructor implicitly calls BaseException's parameterless
        /// constructor, so any message or cause comes from the base class.
        /// </summary>
        public AssessmentStorageCommonException()
        {
        }

        public AssessmentStorageCommonException(string sMessage)
            : base(sMessage)
        {
        }

        #endregion
    }
}

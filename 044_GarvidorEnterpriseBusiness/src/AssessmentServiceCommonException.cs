/*
 * Defines an exception type whose four constructors pass their arguments unchanged to the matching
 * BaseException constructor, adding no fields or behavior of its own.
 */
using Garvidor.Common;
using System;

namespace Garvidor.Enterprise.Business
{
    public class AssessmentServiceCommonException  : BaseException
    { 
      public AssessmentServiceCommonException(string sMessage, Exception innerException)
        : base(sMessage, innerException)
        { }

		/// <summary>
		/// Only the cause is passed on, so the message is left to BaseException.
		/// </summary>
		public AssessmentServiceCommonException(Exception innerException)
			: base(innerException)
        { }

      public AssessmentServiceCommonException()
        : base()
        { }

      public AssessmentServiceCommonException(string sMessage)
        : base(sMessage)
        { }
    }
}

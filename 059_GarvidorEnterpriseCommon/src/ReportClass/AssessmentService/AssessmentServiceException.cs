using System;

using Garvidor.Persistence.OraclePersistence;
using Garvidor.Common;
using Garvidor.Enterprise.Entities;

using Garvidor.Enterprise.Common.BusinessComponent;

namespace Garvidor.Enterprise.Common.ReportClass.AssessmentService
{
    /// <summary>
    /// Assessment service exception.
    /// </summary>
    public class AssessmentServiceException : Garvidor.Common.BaseException
    {
        /// <summary>
        /// Overloaded constructor
        /// </summary>
        public AssessmentServiceException(string sMessage, Exception innerException)
            : base(sMessage,innerException)
        {
        }
        /// <summary>
        /// Overloaded constructor
        /// </summary>
        public AssessmentServiceException(Exception innerException)
            : base(innerException)
        {
        }
        /// <summary>
        /// Overloaded constructor
        /// </summary>
        public AssessmentServiceException()
            : base()
        {
        }
        /// <summary>
        /// Overloaded constructor
        /// </summary>
        public AssessmentServiceException(string sMessage)
            : base(sMessage)
        {
        }
    }
}

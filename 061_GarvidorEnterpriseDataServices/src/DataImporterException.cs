using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.DataServices
{
    /// <summary>
    /// The DataImporterException class defines the exception format for the Data Importer 
    /// Class.
    /// </summary>
    /// <remarks>
    /// This class is derived from the Garvidor.Common.BaseException.
    /// </remarks>
    public class DataImporterException : BaseException
    {
        #region 'Constructors'

        /// <summary>
        /// Constructor for the DataImporterException Class with message and
        /// a reference to the innerException for this parameter.
        /// </summary>
        /// <param name="sMessage">A message about the exception. </param>
        /// <param name="innerException">The exception that is the cause of the current exception.
        /// </param>
        public DataImporterException(String sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }
        
        /// <summary>
        /// Constructor for the DataImporterException Class with a
        /// reference to the innerException for this parameter.
        /// </summary>
        /// <param name="innerException">The exception that is the cause of the current exception.
        /// </param>
        public DataImporterException(Exception innerException)
            : base(innerException)
        {
        }
        
        /// <summary>
        /// Constructor for the DataImporterException Class.
        /// </summary>
        public DataImporterException()
        {
        }
        
        /// <summary>
        /// Constructor for the DataImporterException Class with message.
        /// </summary>
        /// <param name="sMessage">A message about the exception. </param>
        public DataImporterException(String sMessage)
            : base(sMessage)
        {
        }

        #endregion 'Constructors'
    }
}

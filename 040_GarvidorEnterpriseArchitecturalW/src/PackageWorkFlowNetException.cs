/*
 * Defines an exception type for the workflow package that adds no members of its own; every
 * constructor passes its arguments unchanged to BaseException.
 */
namespace Garvidor.Enterprise.Architectural.WorkFlowNet
{
    using Garvidor.Common;
    using System;


    public class PackageWorkFlowNetException : BaseException
    {
        #region Constructors
        public PackageWorkFlowNetException(String sMessage, Exception innerException) : base(sMessage, innerException)
        { 
        }

        public PackageWorkFlowNetException(Exception innerException) : base(innerException)
        {
        }

        /// <summary>
        /// The parameterless form relies entirely on BaseException's defaults for message and
        /// cause.
        /// </summary>
        public PackageWorkFlowNetException() : base()
        {
        }

        public PackageWorkFlowNetException(String sMessage) : base(sMessage)
        {
        }        
        #endregion Constructors
    }
}

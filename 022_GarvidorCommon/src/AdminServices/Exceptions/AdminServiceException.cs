using System;

namespace Garvidor.Common.AdminServices.Exceptions
{
    /// <summary>
    /// A failure of the administration services, with its kind and a formatted message.
    /// </summary>
    public class AdminServiceException : Garvidor.Common.BaseException
    {
        private readonly AdminServiceExceptionType m_ExceptionType;

        public AdminServiceException(Exception innerException, AdminServiceExceptionType exceptionType, string format, params object[] args)
            : base(args == null || args.Length == 0 ? format : string.Format(format, args), innerException)
        {
            m_ExceptionType = exceptionType;
        }

        public AdminServiceExceptionType ExceptionType
        {
            get { return m_ExceptionType; }
        }
    }
}

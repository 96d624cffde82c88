using Garvidor.Common;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// Thrown by VINService when the VIN service answers with a code it does not know.
    /// </summary>
    public class VINServiceException : BaseException
    {
        public VINServiceException(string sMessage)
            : base(sMessage)
        {
        }
    }
}

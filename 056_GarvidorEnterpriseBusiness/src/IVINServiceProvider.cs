using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// Service interface to call a VIN number to get a chassis
    /// </summary>
    public interface IVINServiceProvider
    {
        /// <summary>
        /// Calls the service to lookup a VIN and return the result
        /// </summary>
        /// <param name="vinNumber"></param>
        /// <returns></returns>
        VINResult LookupVIN(EntityDocument assessmentDoc, string vinNumber);
    }
}

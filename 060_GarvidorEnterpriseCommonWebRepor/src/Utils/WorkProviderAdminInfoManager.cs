using System;
using Garvidor.Common;
using Garvidor.Enterprise.Entities;
using AssessmentUtils = CommonTools.AssessmentUtilities;

namespace Garvidor.Enterprise.Common.WebReports.Utils
{
    /// <summary>
    /// The administration details (site, contact) that the report headers show, of a work provider or of the
    /// session's company, as 080's AssessmentUtilities serialises them.
    /// </summary>
    public class WorkProviderAdminInfoManager
    {
        public ReturnClass GetAdminInfo(Guid sessionId, Guid vWorkProviderOBID, out WorkProviderAdminInfo vAdminInfo)
        {
            byte[] data;
            return Result(new AssessmentUtils(sessionId).GetWorkProviderAdminInfo(vWorkProviderOBID, out data), data, out vAdminInfo);
        }

        public ReturnClass GetCompanyAdminInfo(Guid sessionId, Guid vCompanyOBID, out WorkProviderAdminInfo vAdminInfo)
        {
            byte[] data;
            return Result(new AssessmentUtils(sessionId).GetCompanyAdminInfo(vCompanyOBID, out data), data, out vAdminInfo);
        }

        private static ReturnClass Result(ReturnCode rc, byte[] data, out WorkProviderAdminInfo vAdminInfo)
        {
            ReturnClass retVal = new ReturnClass();
            vAdminInfo = null;
            if (rc == ReturnCode.OK)
            {
                vAdminInfo = (WorkProviderAdminInfo)Compression.UncompressAndDeserialise(data);
                retVal.IsOk = true;
            }
            else
            {
                retVal.IsOk = false;
                retVal.ReturnMessage = rc.ToString();
            }
            return retVal;
        }
    }
}

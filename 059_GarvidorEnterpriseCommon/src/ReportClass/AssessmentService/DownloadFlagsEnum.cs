/*
 * Download option flags that can be combined bitwise, with Uninitialised as zero, meaning no
 * option is set.
 */
using System;
using System.Transactions;

using Garvidor.Enterprise.Persistence;
using Garvidor.Enterprise.Entities;

using Garvidor.Enterprise.Business.AssessmentServices;
using Garvidor.Enterprise.Business.ImageManagement;

using Garvidor.Persistence.CommonPersistence;

using Garvidor.Enterprise.Business.UtilityServices;

using Garvidor.Enterprise.Common.Properties;
using Garvidor.Enterprise.Common.ReportClass.Utils;

namespace Garvidor.Enterprise.Common.ReportClass.AssessmentService
{
    #region AssessmentService
    [Flags]
    public enum DownloadFlagsEnum
    {
        Uninitialised = 0x00,

        /// <summary>
        /// Each option owns one bit, so UseLegacyClientPackager | V34Download gives 0x03 and each
        /// can be tested on its own with HasFlag.
        /// </summary>
        UseLegacyClientPackager     = 0x01,
        V34Download                 = 0x02
    }
    #endregion
}

/*
 * States whether an assessment number format changed; Unchanged takes the next implicit value, 2,
 * and Unknown is the zero default.
 */
using Garvidor.Persistence.CommonPersistence;

using Garvidor.Common;
using Garvidor.Common.UtilityServices;
using Garvidor.Common.CommandsSpecification;
using Garvidor.Enterprise.Common.ReportClass.Utils;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
    public enum AssessmentNumberFormatStatus
    {
        Unknown = 0,

        Changed = 1,
        Unchanged
    }
}

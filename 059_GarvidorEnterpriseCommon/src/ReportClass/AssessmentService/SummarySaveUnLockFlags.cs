/*
 * Bit flags that request an unlock, a save, or both together (0x03).
 */
using System;

namespace Garvidor.Enterprise.Common.ReportClass.AssessmentService
{
    [Flags]
    public enum SummarySaveUnLockFlags
    {
       
        Unlock = 0x01,
        Save = 0x02
    }
}

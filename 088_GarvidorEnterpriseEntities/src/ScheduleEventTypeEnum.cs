/*
 * Schedule events: allow codes are 1 and 2, deny codes 11 and 12.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public enum ScheduleEventTypeEnum
    {
        AllowDay = 1,
        AllowDate = 2,
        DenyDay = 11,
        DenyDate = 12
    }
}

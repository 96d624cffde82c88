/*
 * Keys for system settings, numbered from zero without gaps.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public enum SystemSettingEnum
    {
        ZendarexVINRegSearchOn =0,
        EnableCopyback=1,
        EnableTmis=2
      
    }
}

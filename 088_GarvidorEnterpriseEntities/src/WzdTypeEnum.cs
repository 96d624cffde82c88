/*
 * No explicit numbers: members count from zero in order, with Unknown as zero, so reordering
 * changes their values.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public enum WzdTypeEnum
    {
        Unknown,
        FilterConfig,
		WFConfig,
		RolesPermissionConfig,
	    GroupDefaultConfig,
		AssessmentTypeConfig,
		AttachmentSettingsConfig, 
        PriceListConfig,
        RatesConfig,
        DynamicFieldsConfig,
        Completed,
    }
}

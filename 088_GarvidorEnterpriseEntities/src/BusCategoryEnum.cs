/*
 * Business categories numbered implicitly, from Other as 0 up to Broker as 4 and Lessor as 5.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    public enum BusCategoryEnum
    {
        Other = 0,
        Insurer,
        Repairer,
        Independent_Surveyor,
        // categories 053 uses
        Broker,
        Lessor
    }
}

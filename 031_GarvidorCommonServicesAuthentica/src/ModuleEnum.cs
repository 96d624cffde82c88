/*
 * Product modules a user can reach, numbered explicitly so stored or serialized values keep their
 * meaning.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable]
    public enum ModuleEnum
    {
        Dashboard = 0,
        Statement = 1,
        Fnol = 2,
        ZendarexAudit = 3,
        SiteManager = 4,
        SiteSearch = 5,
        AVS = 6,
        ZendarexExpress = 7,
        ZendarexMobile = 8,
        /// <summary>
        /// Numbers 9 to 19 are skipped.
        /// </summary>
        ZendarexSSO = 20,
        ZendarexSubrogation = 21
    }
}

using System;


namespace Garvidor.Common.Services.Authentication.Entities
{
    #region Module Enum
    /// <summary>
    /// Define the modules available within FrontEnd.
    /// </summary>
    /// <remarks>
    /// FrontEnd is an obsolete module but the codes are still required for the Authentication System.
    /// </remarks>
    [Serializable]
    public enum ModuleEnum
    {
        Dashboard,
        Statement,
        Fnol,
        ZendarexAudit,
        SiteManager,
        SiteSearch
    }
    #endregion Module Enum
}

/*
 * Kinds of client application, each pinned to a fixed number rather than to its place in the list.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable]
    public enum ApplicationTypeEnum
    {
        MobileApplication = 5,
        /// <summary>
        /// Zero is the default of an unset field.
        /// </summary>
        Uninitialised = 0,
        EmbeddedWebSite = 1,
        EmbeddedUserControl = 2,
        DesktopApplication = 3,
        WELMELIOIntegralWebSite = 4,
        // The names the ClaimsCentre desktop client uses for the same kinds
        WebApplication = EmbeddedWebSite,
        WindowsApplication = DesktopApplication,
        EmbeddedControl = EmbeddedUserControl,
        ClaimsCentrePlugin = EmbeddedUserControl,
        Loader = WELMELIOIntegralWebSite
    }
}

using System;


namespace Garvidor.Common.Services.Authentication.Entities
{
    #region Application Type Enum
    /// <summary>
    /// Defines the application types available to the Authentication System.
    /// </summary>
    [Serializable]
    public enum ApplicationTypeEnum
    {
        /// <summary>
        /// Default value.
        /// </summary>
        Uninitialised,
        /// <summary>
        /// Specifies an application to run in a frame (EmbeddedValues.InternetExplorerEmbedded)
        /// </summary>
        EmbeddedWebSite,
        /// <summary>
        /// Specifies an application to run in a frame in an application.
        /// UserControl (EmbeddedValues.ApplicationEmbedded) using a user control.
        /// </summary>
        EmbeddedUserControl,
        /// <summary>
        /// Specifies an application to run on the desktop
        /// as a separate application (EmbeddedValues.DesktopApplication).
        /// </summary>
        DesktopApplication,
        /// <summary>
        /// Built in WELMELIO application
        /// </summary>
        WELMELIOIntegralWebSite

    }
    #endregion Application Type Enum
}

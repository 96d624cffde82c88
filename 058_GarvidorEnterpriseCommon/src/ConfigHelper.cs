using System;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Static common methods to read the main configuration file.
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// Gets the type of the manual calculation.
        /// </summary>
        /// <returns></returns>
        public static ManualCalculationType GetManualCalculationType()
        {
            ManualCalculationType manualCalculationType = ManualCalculationType.Disabled;
            string manualCalculationTypeString = ConfigManager.Get<string>("ManualCalculationType", "Disabled");
            manualCalculationType= (ManualCalculationType)Enum.Parse(typeof(ManualCalculationType), manualCalculationTypeString);
            return manualCalculationType;
        }

        /// <summary>
        /// Users the option for assess can be created.
        /// </summary>
        /// <returns></returns>
        public static bool CanCreateManualCalculations()
        {
            return ConfigManager.GetBoolean("CanCreateManualCalculations", false);
        }

        /// <summary>
        /// Determines whether [is express administer assessments].
        /// </summary>
        /// <returns></returns>
        public static bool ExpressAdministerAssessments {
            get
            {
                return ConfigManager.GetBoolean("ExpressAdministerAssessments", false);
            }
        }

        /// <summary>
        /// Gets the show write off indicator.
        /// </summary>
        /// <value>The show write off indicator.</value>
        public static bool ShowWriteOffIndicator
        {
            get
            {
                return ConfigManager.GetBoolean("ShowWriteOffIndicator", false);
            }
        }
    }
}

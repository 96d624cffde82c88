/*
 * Carries the values of one case configuration as plain settable properties. Most of them are
 * strings holding a selected id or a display name, and the class has no logic of its own.
 */
using System.Collections.Generic;

namespace AlneTia.NotificationEngine.DataModels
{
    public class AoCaseConfigurationModel
    {
        public string AoCaseConfigurationId { get; set; }

        public string ConfigurationTypeSelected { get; set; }
        public string ConfigurationTypeName { get; set; }

        public string InsurerSelected { get; set; }
        public string InsurerName { get; set; }

        public string LocationPercSelected { get; set; }
        /// <summary>
        /// Each entry pairs a configuration id with its AoLocationPercNotification. The list may be
        /// null, since nothing here initialises it.
        /// </summary>
        public List<AoCaseConfigPercNotification> ListAoConfigPercNotification { get; set; }

        /// <summary>
        /// Nullable, so an absent value stays distinct from zero.
        /// </summary>
        public int? HoursNotifyCompromise { get; set; }

        public string WithdrawnNote { get; set; }

        public decimal? MarketValuePercent { get; set; }

        public string SalesTypeSelected { get; set; }

        public string ProcessTypeSelected { get; set; }

        public string DocumentName { get; set; }

        public string DocumentMandatorySelected { get; set; }

        public string AoCaseDocumentIdSelected { get; set; }
        
        public string IndexProcessDocumentDeleted { get; set; }
        
        public string IndexProcessDocumentChanged { get; set; }
    }
}

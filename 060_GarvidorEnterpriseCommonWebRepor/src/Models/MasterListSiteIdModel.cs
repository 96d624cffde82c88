/*
 * One site id list row, with a date added, a status, a customer flag and name strings.
 */
using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class MasterListSiteIdModel
    {
        /// <summary>
        /// DateAdded is not nullable, so a row that was never set shows DateTime.MinValue.
        /// </summary>
        public DateTime DateAdded { get; set; }

        public string SiteIdStatus { get; set; }

        public bool IsCustomer { get; set; }

        public string AkaName { get; set; }

        public string CompanyName { get; set; }

        public string ExternalType { get; set; }

        public string SiteId { get; set; }
    }
}

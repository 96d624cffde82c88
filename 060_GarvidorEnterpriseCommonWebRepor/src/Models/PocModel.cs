using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    [Obsolete]
    public class PocModel
    {
        /// <summary>
        /// POC: The contact type.
        /// </summary>
        public string ContactType { get; set; }
    }
}

using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class PolicyModel
    {
        public double Excess { get; set; }

        public DateTime? PolicyExpiryDate { get; set; }

        public DateTime? PolicyIssuedDate { get; set; }

        /// <summary>
        /// This field stores P, F, C, N, Y or null.
        /// </summary>
        public string CoverType { get; set; }

        public string VATStatus { get; set; }

        public bool ExcessTBA { get; set; }

        /// <summary>
        /// Which part of VAT must be paid by customer. Value 0 ( Default ) or 1.
        /// </summary>
        public double VATPortionPayablePcnt { get; set; }

        public string FirstSecondSaleCode { get; set; }

        public string PolicyNumber { get; set; }

        public string ProductDescription { get; set; }
    }
}

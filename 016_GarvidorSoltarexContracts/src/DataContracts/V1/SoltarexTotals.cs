namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    #region Using

    using System.Runtime.Serialization;

    #endregion

    #region DataContract Definition

    /// <summary>
    /// Valuation total 
    /// </summary>
    [DataContract(Name = "SoltarexTotals", Namespace = "http://services.example/soltarexMS/services/2010/09")]
    public class SoltarexTotals
    {

        private double totalDiscounts;

        /// <summary>
        /// Total Labour Amount for painting
        /// </summary>
        private double totalLabourPaintAmt;

        /// <summary>
        /// Amount of the presentation material 
        /// </summary>
        private double paintMaterialAmount;

        /// <summary>
        /// Total amount for painting
        /// </summary>
        private double totalPaintAmount;

        /// <summary>
        /// Subtotal of labour 
        /// </summary>
        private double subTotalLabourAmt;

        /// <summary>
        /// Total labour amount
        /// </summary>
        private double totaLabourAmt;

        /// <summary>
        /// Amount of the partial parts 
        /// </summary>
        private double partialAmountParts;

        /// <summary>
        /// Total Amount of the parts 
        /// </summary>
        private double totalPartsAmount;

        /// <summary>
        /// Total number of parts that are replaced
        /// </summary>
        private int totalRenewedParts;

        /// <summary>
        /// Amount of the total while not is included the VAT
        /// </summary>
        private double grandTotalExcludingVat;

        /// <summary>
        /// Amount of the total while is included the VAT
        /// </summary>
        private double grandTotalIncludingVat;

        /// <summary>
        /// Amount of the VAT 
        /// </summary>
        private double vatAmount;

        /// <summary>
        /// VAT percentage
        /// </summary>
        private double vatPcnt;


        /// <summary>
        /// Amount of the partial parts 
        /// </summary>
        [DataMember(Name = "PartialAmountParts", Order = 0, IsRequired = false)]
        public double PartialAmountParts
        {
            get
            {
                return partialAmountParts;
            }
            set
            {
                partialAmountParts = value;
            }
        }

        /// <summary>
        /// Total Amount of the parts 
        /// </summary>
        [DataMember(Name = "TotalPartsAmount", Order = 1, IsRequired = false)]
        public double TotalPartsAmount
        {
            get
            {
                return totalPartsAmount;
            }
            set
            {
                totalPartsAmount = value;
            }
        }

        /// <summary>
        /// Subtotal of labour 
        /// </summary>
        [DataMember(Name = "SubTotalLabourAmt", Order = 2, IsRequired = false)]
        public double SubTotalLabourAmt
        {
            get
            {
                return subTotalLabourAmt;
            }
            set
            {
                subTotalLabourAmt = value;
            }
        }
        /// <summary>
        /// Total labour amount
        /// </summary>
        [DataMember(Name = "TotaLabourAmt", Order = 3, IsRequired = false)]
        public double TotaLabourAmt
        {
            get
            {
                return totaLabourAmt;
            }
            set
            {
                totaLabourAmt = value;
            }
        }
        /// <summary>
        /// Total Labour Amount for painting
        /// </summary>
        [DataMember(Name = "TotalLabourPaintAmt", Order = 4, IsRequired = false)]
        public double TotalLabourPaintAmt
        {
            get
            {
                return totalLabourPaintAmt;
            }
            set
            {
                totalLabourPaintAmt = value;
            }
        }
        /// <summary>
        /// Amount of the presentation material 
        /// </summary>
        [DataMember(Name = "PaintMaterialAmount", Order = 5, IsRequired = false)]
        public double PaintMaterialAmount
        {
            get
            {
                return paintMaterialAmount;
            }
            set
            {
                paintMaterialAmount = value;
            }
        }

        /// <summary>
        /// Total amount for painting
        /// </summary>
        [DataMember(Name = "totalPaintAmount", Order = 6, IsRequired = false)]
        public double TotalPaintAmount
        {
            get
            {
                return totalPaintAmount;
            }
            set
            {
                totalPaintAmount = value;
            }
        }

        /// <summary>
        /// Amount of the VAT 
        /// </summary>
        [DataMember(Name = "VatAmount", Order = 7, IsRequired = false)]
        public double VatAmount
        {
            get
            {
                return vatAmount;
            }
            set
            {
                vatAmount = value;
            }
        }
        /// <summary>
        /// VAT percentage
        /// </summary>
        [DataMember(Name = "VatPcnt", Order = 8, IsRequired = false)]
        public double VatPcnt
        {
            get
            {
                return vatPcnt;
            }
            set
            {
                vatPcnt = value;
            }
        }
        /// <summary>
        /// Amount of the total while not is included the VAT
        /// </summary>
        [DataMember(Name = "GrandTotalExcludingVat", Order = 9, IsRequired = false)]
        public double GrandTotalExcludingVat
        {
            get
            {
                return grandTotalExcludingVat;
            }
            set
            {
                grandTotalExcludingVat = value;
            }
        }
        /// <summary>
        /// Amount of the total while is included the VAT
        /// </summary>
        [DataMember(Name = "GrandTotalIncludingVat", Order = 10, IsRequired = false)]
        public double GrandTotalIncludingVat
        {
            get
            {
                return grandTotalIncludingVat;
            }
            set
            {
                grandTotalIncludingVat = value;
            }
        }
        /// <summary>
        /// Total of the discounts
        /// </summary>
        [DataMember(Name = "TotalDiscounts", Order = 11, IsRequired = false)]
        public double TotalDiscounts
        {
            get
            {
                return totalDiscounts;
            }
            set
            {
                totalDiscounts = value;
            }
        }



        /// <summary>
        /// Total number of parts that are replaced
        /// </summary>
        [DataMember(Name = "TotalRenewedParts", Order = 12, IsRequired = false)]
        public int TotalRenewedParts
        {
            get
            {
                return totalRenewedParts;
            }
            set
            {
                totalRenewedParts = value;
            }
        }
    }

    #endregion
}

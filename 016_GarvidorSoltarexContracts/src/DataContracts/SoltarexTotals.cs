/*
 * Carries the summed amounts of an estimate for parts, labour, paint, discounts and VAT, plus a
 * count of renewed parts, as one WCF data contract. Every property only stores and returns its
 * field: nothing here adds, derives or checks one total from another, so the sender must supply
 * values that agree. Amounts are doubles, so a missing element reads back as 0 and cannot be told
 * apart from a real zero.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Name = @"SoltarexTotals", Namespace = @"http://services.example/soltarexMS/services/2010/09")]
    public class SoltarexTotals
    {
        /// <summary>
        /// These are binary floating point values, so sums built from them can show small rounding
        /// errors, for example 0.1 + 0.2 gives 0.30000000000000004; round before display or
        /// comparison.
        /// </summary>
        private double totalDiscounts;
        private double totalLabourPaintAmt;
        private double paintMaterialAmount;
        private double totalPaintAmount;
        private double subTotalLabourAmt;
        private double totaLabourAmt;
        private double partialAmountParts;
        private double totalPartsAmount;
        private int totalRenewedParts;

        private double grandTotalExcludingVat;
        private double grandTotalIncludingVat;

        private double vatAmount;
        private double vatPcnt;

        /// <summary>
        /// Order numbers 0 to 12 fix the element sequence the serializer writes and expects; that
        /// sequence follows these numbers, not the order in which the fields or properties are
        /// declared.
        /// </summary>
        [DataMember(Name = "PartialAmountParts", Order = 0, IsRequired = false)]
        public double PartialAmountParts
        {
            set
            {
                partialAmountParts = value;
            }
            get
            {
                return partialAmountParts;
            }
        }

        [DataMember(Name = "TotalPartsAmount", Order = 1, IsRequired = false)]
        public double TotalPartsAmount
        {
            set
            {
                totalPartsAmount = value;
            }
            get
            {
                return totalPartsAmount;
            }
        }

        [DataMember(Name = "SubTotalLabourAmt", Order = 2, IsRequired = false)]
        public double SubTotalLabourAmt
        {
            set
            {
                subTotalLabourAmt = value;
            }
            get
            {
                return subTotalLabourAmt;
            }
        }

        /// <summary>
        /// The wire name TotaLabourAmt is matched exactly by the serializer, so renaming it here
        /// changes the contract for every client.
        /// </summary>
        [DataMember(Name = "TotaLabourAmt", Order = 3, IsRequired = false)]
        public double TotaLabourAmt
        {
            set
            {
                totaLabourAmt = value;
            }
            get
            {
                return totaLabourAmt;
            }
        }

        [DataMember(Name = "TotalLabourPaintAmt", Order = 4, IsRequired = false)]
        public double TotalLabourPaintAmt
        {
            set
            {
                totalLabourPaintAmt = value;
            }
            get
            {
                return totalLabourPaintAmt;
            }
        }

        [DataMember(Name = "PaintMaterialAmount", Order = 5, IsRequired = false)]
        public double PaintMaterialAmount
        {
            set
            {
                paintMaterialAmount = value;
            }
            get
            {
                return paintMaterialAmount;
            }
        }

        /// <summary>
        /// The serializer takes the element name from this attribute, not from the property, so the
        /// element is written as totalPaintAmount and clients must use that exact spelling.
        /// </summary>
        [DataMember(Name = "totalPaintAmount", Order = 6, IsRequired = false)]
        public double TotalPaintAmount
        {
            set
            {
                totalPaintAmount = value;
            }
            get
            {
                return totalPaintAmount;
            }
        }

        [DataMember(Name = "VatAmount", Order = 7, IsRequired = false)]
        public double VatAmount
        {
            set
            {
                vatAmount = value;
            }
            get
            {
                return vatAmount;
            }
        }

        /// <summary>
        /// Stored as given; no range is checked, and nothing here multiplies it into VatAmount.
        /// </summary>
        [DataMember(Name = "VatPcnt", Order = 8, IsRequired = false)]
        public double VatPcnt
        {
            set
            {
                vatPcnt = value;
            }
            get
            {
                return vatPcnt;
            }
        }

        [DataMember(Name = "GrandTotalExcludingVat", Order = 9, IsRequired = false)]
        public double GrandTotalExcludingVat
        {
            set
            {
                grandTotalExcludingVat = value;
            }
            get
            {
                return grandTotalExcludingVat;
            }
        }

        /// <summary>
        /// Not computed: after setting GrandTotalExcludingVat to 1000 and VatPcnt to 21, both
        /// VatAmount and this property still read 0 until the sender sets them, for example to 210
        /// and 1210.
        /// </summary>
        [DataMember(Name = "GrandTotalIncludingVat", Order = 10, IsRequired = false)]
        public double GrandTotalIncludingVat
        {
            set
            {
                grandTotalIncludingVat = value;
            }
            get
            {
                return grandTotalIncludingVat;
            }
        }
        [DataMember(Name = "TotalDiscounts", Order = 11, IsRequired = false)]
        public double TotalDiscounts
        {
            set
            {
                totalDiscounts = value;
            }
            get
            {
                return totalDiscounts;
            }
        }

        /// <summary>
        /// The only integer here, a count; an absent element reads as 0.
        /// </summary>
        [DataMember(Name = "TotalRenewedParts", Order = 12, IsRequired = false)]
        public int TotalRenewedParts
        {
            set
            {
                totalRenewedParts = value;
            }
            get
            {
                return totalRenewedParts;
            }
        }

    }
}

/*
 * Carries the paint-related amounts and work-unit figures of a repair estimate as one serializable
 * record with no logic of its own. Each public property reads or writes one private double, and
 * the data contract attributes alone decide how the record appears on the wire. Nothing here
 * computes or checks the totals, so any relation between TotalPaintAmt or TotalPaintWU and the
 * other figures is up to the code that fills them.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Clients identify the contract by the Namespace and Name given here, not by the CLR names.
    /// Changing either one means existing clients no longer recognize the element, even if every
    /// member stays the same.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "SoltarexTotalsPaint")]
    public class SoltarexTotalsPaint
    {
        /// <summary>
        /// The serializer does not run constructors when it deserializes, so the backing fields
        /// keep their zero default. Any member missing from an incoming message therefore reads as
        /// 0.0 instead of causing a failure.
        /// </summary>
        private double fixedLabourPaintAmt;

        private double fixedPaintMaterialAmt;

        private double labourPaintAmt;

        private double matConstMetalAmt;

        private double matConstPlasticAmt;

        private double paintDiscountAmt;

        private double paintMaterialAmt;

        private double paintWU;

        private double preparePartsWU;

        private double totalLabourPaintAmt;

        private double totalPaintAmt;

        private double totalPaintWU;

        /// <summary>
        /// Order values 0 through 11 fix the element sequence in the serialized XML, and here that
        /// sequence happens to match alphabetical order. A new member should take the next free
        /// Order, because renumbering shifts the sequence clients expect. IsRequired = false lets a
        /// message leave the element out without a deserialization error.
        /// </summary>
        [DataMember(Name = "FixedLabourPaintAmt", 
            IsRequired = false, Order = 0)]
        public double FixedLabourPaintAmt
        {
            get
            {
                return this.fixedLabourPaintAmt;
            }

            set
            {
                this.fixedLabourPaintAmt = value;
            }
        }

        [DataMember(Name = "FixedPaintMaterialAmt", 
            IsRequired = false, Order = 1)]
        public double FixedPaintMaterialAmt
        {
            get
            {
                return this.fixedPaintMaterialAmt;
            }

            set
            {
                this.fixedPaintMaterialAmt = value;
            }
        }

        [DataMember(Name = "LabourPaintAmt", 
            IsRequired = false, Order = 2)]
        public double LabourPaintAmt
        {
            get
            {
                return this.labourPaintAmt;
            }

            set
            {
                this.labourPaintAmt = value;
            }
        }

        [DataMember(Name = "MatConstMetalAmt", 
            IsRequired = false, Order = 3)]
        public double MatConstMetalAmt
        {
            get
            {
                return this.matConstMetalAmt;
            }

            set
            {
                this.matConstMetalAmt = value;
            }
        }

        [DataMember(Name = "MatConstPlasticAmt", 
            IsRequired = false, Order = 4)]
        public double MatConstPlasticAmt
        {
            get
            {
                return this.matConstPlasticAmt;
            }

            set
            {
                this.matConstPlasticAmt = value;
            }
        }

        /// <summary>
        /// PaintDiscountAmt is stored exactly as given, with no sign or range check, so it reaches
        /// readers unchanged whatever its sign.
        /// </summary>
        [DataMember(Name = "PaintDiscountAmt",
            IsRequired = false, Order = 5)]
        public double PaintDiscountAmt
        {
            get
            {
                return this.paintDiscountAmt;
            }

            set
            {
                this.paintDiscountAmt = value;
            }
        }

        [DataMember(Name = "PaintMaterialAmt", 
            IsRequired = false, Order = 6)]
        public double PaintMaterialAmt
        {
            get
            {
                return this.paintMaterialAmt;
            }

            set
            {
                this.paintMaterialAmt = value;
            }
        }

        /// <summary>
        /// PaintWU, PreparePartsWU and TotalPaintWU are doubles like the amounts, so fractional
        /// units pass through without rounding.
        /// </summary>
        [DataMember(Name = "PaintWU", 
            IsRequired = false, Order = 7)]
        public double PaintWU
        {
            get
            {
                return this.paintWU;
            }

            set
            {
                this.paintWU = value;
            }
        }

        [DataMember(Name = "PreparePartsWU", 
            IsRequired = false, Order = 8)]
        public double PreparePartsWU
        {
            get
            {
                return this.preparePartsWU;
            }

            set
            {
                this.preparePartsWU = value;
            }
        }

        [DataMember(Name = "TotalLabourPaintAmt", 
            IsRequired = false, Order = 9)]
        public double TotalLabourPaintAmt
        {
            get
            {
                return this.totalLabourPaintAmt;
            }

            set
            {
                this.totalLabourPaintAmt = value;
            }
        }

        [DataMember(Name = "TotalPaintAmt", 
            IsRequired = false, Order = 10)]
        public double TotalPaintAmt
        {
            get
            {
                return this.totalPaintAmt;
            }

            set
            {
                this.totalPaintAmt = value;
            }
        }

        [DataMember(Name = "TotalPaintWU", 
            IsRequired = false, Order = 11)]
        public double TotalPaintWU
        {
            get
            {
                return this.totalPaintWU;
            }

            set
            {
                this.totalPaintWU = value;
            }
        }
    }
}

/*
 * Carries paint totals as doubles in a Soltarex-namespace data contract: fixed and regular paint
 * labour and material amounts, two material constants, a discount, WU counts and three totals, in
 * Order 0 to 11. Every member is a plain stored value, and no total is computed from its parts, so
 * a sender can supply figures that don't add up. A double is never null, so a missing element
 * reads as 0, the same as a sent zero.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    /// <summary>
    /// This namespace differs from the one used by the Spanish-named contracts, so these types are
    /// matched under a separate XML namespace.
    /// </summary>
    [DataContract(Namespace = "http://claims.example/valuationMS/services/2010/09",
                  Name = "SoltarexTotalsPaint")]
    public class SoltarexTotalsPaint
    {
        /// <summary>
        /// The zero initializers only affect instances built in code. The serializer skips field
        /// initializers on read, but the default of a double is 0 anyway, so both paths start at 0.
        /// </summary>
        private double fixedLabourPaintAmt = 0;
        private double fixedPaintMaterialAmt = 0;
        private double labourPaintAmt = 0;
        private double matConstMetalAmt = 0;
        private double matConstPlasticAmt = 0;
        private double paintDiscountAmt = 0;
        private double paintMaterialAmt = 0;
        private double paintWU = 0;
        private double preparePartsWU = 0;
        private double totalLabourPaintAmt = 0;
        private double totalPaintAmt = 0;
        private double totalPaintWU = 0;

        [DataMemberAttribute(Name = "FixedLabourPaintAmt", IsRequired = false, Order = 0)]
        public double FixedLabourPaintAmt
        {
            get { return this.fixedLabourPaintAmt; }
            set { this.fixedLabourPaintAmt = value; }
        }
        [DataMemberAttribute(Name = "FixedPaintMaterialAmt", IsRequired = false, Order = 1)]
        public double FixedPaintMaterialAmt
        {
            get { return this.fixedPaintMaterialAmt; }
            set { this.fixedPaintMaterialAmt = value; }
        }
        [DataMemberAttribute(Name = "LabourPaintAmt", IsRequired = false, Order = 2)]
        public double LabourPaintAmt
        {
            get { return this.labourPaintAmt; }
            set { this.labourPaintAmt = value; }
        }
        [DataMemberAttribute(Name = "MatConstMetalAmt", IsRequired = false, Order = 3)]
        public double MatConstMetalAmt
        {
            get { return this.matConstMetalAmt; }
            set { this.matConstMetalAmt = value; }
        }
        [DataMemberAttribute(Name = "MatConstPlasticAmt", IsRequired = false, Order = 4)]
        public double MatConstPlasticAmt
        {
            get { return this.matConstPlasticAmt; }
            set { this.matConstPlasticAmt = value; }
        }
        /// <summary>
        /// Stored as given; nothing here subtracts it from TotalPaintAmt or any other member, and
        /// its sign is not checked.
        /// </summary>
        [DataMemberAttribute(Name = "PaintDiscountAmt", IsRequired = false, Order = 5)]
        public double PaintDiscountAmt
        {
            get { return this.paintDiscountAmt; }
            set { this.paintDiscountAmt = value; }
        }
        [DataMemberAttribute(Name = "PaintMaterialAmt", IsRequired = false, Order = 6)]
        public double PaintMaterialAmt
        {
            get { return this.paintMaterialAmt; }
            set { this.paintMaterialAmt = value; }
        }
        [DataMemberAttribute(Name = "PaintWU", IsRequired = false, Order = 7)]
        public double PaintWU
        {
            get { return this.paintWU; }
            set { this.paintWU = value; }
        }
        [DataMemberAttribute(Name = "PreparePartsWU", IsRequired = false, Order = 8)]
        public double PreparePartsWU
        {
            get { return this.preparePartsWU; }
            set { this.preparePartsWU = value; }
        }
        [DataMemberAttribute(Name = "TotalLabourPaintAmt", IsRequired = false, Order = 9)]
        public double TotalLabourPaintAmt
        {
            get { return this.totalLabourPaintAmt; }
            set { this.totalLabourPaintAmt = value; }
        }
        /// <summary>
        /// Held, not derived: TotalPaintAmt is not summed from LabourPaintAmt, PaintMaterialAmt or
        /// the fixed amounts. Doubles can also carry rounding error if a caller adds money values
        /// into it.
        /// </summary>
        [DataMemberAttribute(Name = "TotalPaintAmt", IsRequired = false, Order = 10)]
        public double TotalPaintAmt
        {
            get { return this.totalPaintAmt; }
            set { this.totalPaintAmt = value; }
        }
        [DataMemberAttribute(Name = "TotalPaintWU", IsRequired = false, Order = 11)]
        public double TotalPaintWU
        {
            get { return this.totalPaintWU; }
            set { this.totalPaintWU = value; }
        }
    }
}

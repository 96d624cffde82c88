/*
 * Tests each amount entry in the attribute table passed to the base constructor for a null Value.
 * The class does no arithmetic, so subtotals and totals are checked as stored entries and nothing
 * here relates one amount to another. Each getter indexes by its literal key on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessorFeeTotalsIsNull : IsNullHelper
    {
        /// <summary>
        /// No checks run here; each happens when its property is read.
        /// </summary>
        public AssessorFeeTotalsIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// GarvidorUseAmt
        ///</summary>
        public bool GarvidorUseAmt
        {
            get { return m_Attributes["GarvidorUseAmt"].Value == null; }
        }

        ///<summary>
        /// DiscountAmt
        ///</summary>
        public bool DiscountAmt
        {
            // A DiscountAmt of 0 is a value and gives false.
            get { return m_Attributes["DiscountAmt"].Value == null; }
        }

        ///<summary>
        /// FeeSubtotalAmt
        ///</summary>
        public bool FeeSubtotalAmt
        {
            // FeeSubtotalAmt and FeeTotalAmt are separate keys: a null subtotal does not make the
            // total null.
            get { return m_Attributes["FeeSubtotalAmt"].Value == null; }
        }

        ///<summary>
        /// FeeTotalAmt
        ///</summary>
        public bool FeeTotalAmt
        {
            get { return m_Attributes["FeeTotalAmt"].Value == null; }
        }

        ///<summary>
        /// HotelExpensesAmt
        ///</summary>
        public bool HotelExpensesAmt
        {
            get { return m_Attributes["HotelExpensesAmt"].Value == null; }
        }

        ///<summary>
        /// MileageTotalAmt
        ///</summary>
        public bool MileageTotalAmt
        {
            // A MileageTotalAmt of 0 reads as present, not null.
            get { return m_Attributes["MileageTotalAmt"].Value == null; }
        }

        ///<summary>
        /// OtherExpensesAmt
        ///</summary>
        public bool OtherExpensesAmt
        {
            get { return m_Attributes["OtherExpensesAmt"].Value == null; }
        }

        ///<summary>
        /// PhotoTotalAmt
        ///</summary>
        public bool PhotoTotalAmt
        {
            get { return m_Attributes["PhotoTotalAmt"].Value == null; }
        }

        ///<summary>
        /// TaxAmt
        ///</summary>
        public bool TaxAmt
        {
            // A TaxAmt of 0 gives false; only a null entry value gives true.
            get { return m_Attributes["TaxAmt"].Value == null; }
        }

        ///<summary>
        /// TollChargeAmt
        ///</summary>
        public bool TollChargeAmt
        {
            get { return m_Attributes["TollChargeAmt"].Value == null; }
        }

        ///<summary>
        /// TotalExpensesAmt
        ///</summary>
        public bool TotalExpensesAmt
        {
            // TotalExpensesAmt is checked on its own and can be set while HotelExpensesAmt or
            // OtherExpensesAmt is null.
            get { return m_Attributes["TotalExpensesAmt"].Value == null; }
        }

        ///<summary>
        /// TPInspectionAmt
        ///</summary>
        public bool TPInspectionAmt
        {
            get { return m_Attributes["TPInspectionAmt"].Value == null; }
        }

        ///<summary>
        /// WagesAmt
        ///</summary>
        public bool WagesAmt
        {
            // WagesAmt follows the same null-only rule as every other amount here.
            get { return m_Attributes["WagesAmt"].Value == null; }
        }
    }
}

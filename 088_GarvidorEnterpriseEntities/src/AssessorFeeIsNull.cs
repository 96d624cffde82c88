/*
 * Offers a null test for each listed attribute held in the attribute table given to the base
 * constructor; each getter indexes m_Attributes by its literal key and compares that entry's Value
 * with null. The tests compute no amounts and only tell a caller which inputs, such as rates,
 * counts and flags, are missing.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessorFeeIsNull : IsNullHelper
    {
        public AssessorFeeIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// AccountCode
        ///</summary>
        public bool AccountCode
        {
            get { return m_Attributes["AccountCode"].Value == null; }
        }

        ///<summary>
        /// DiscountPcnt
        ///</summary>
        public bool DiscountPcnt
        {
            // A DiscountPcnt of 0 is a stored value and gives false, so a zero discount is not
            // treated as missing.
            get { return m_Attributes["DiscountPcnt"].Value == null; }
        }

        ///<summary>
        /// FeeNote
        ///</summary>
        public bool FeeNote
        {
            get { return m_Attributes["FeeNote"].Value == null; }
        }

        ///<summary>
        /// InvoiceDate
        ///</summary>
        public bool InvoiceDate
        {
            // Any InvoiceDate, even a default one, gives false.
            get { return m_Attributes["InvoiceDate"].Value == null; }
        }

        ///<summary>
        /// InvoiceNumber
        ///</summary>
        public bool InvoiceNumber
        {
            get { return m_Attributes["InvoiceNumber"].Value == null; }
        }

        ///<summary>
        /// IsDriveIn
        ///</summary>
        public bool IsDriveIn
        {
            // The Is... flags report absence only: IsDriveIn false gives false, null gives true.
            get { return m_Attributes["IsDriveIn"].Value == null; }
        }

        ///<summary>
        /// IsGlassAssessment
        ///</summary>
        public bool IsGlassAssessment
        {
            get { return m_Attributes["IsGlassAssessment"].Value == null; }
        }

        ///<summary>
        /// IsThirdParty
        ///</summary>
        public bool IsThirdParty
        {
            get { return m_Attributes["IsThirdParty"].Value == null; }
        }

        ///<summary>
        /// IsTotalLoss
        ///</summary>
        public bool IsTotalLoss
        {
            // IsTotalLoss follows the same rule; true here never means a total loss.
            get { return m_Attributes["IsTotalLoss"].Value == null; }
        }

        ///<summary>
        /// Mileage
        ///</summary>
        public bool Mileage
        {
            // Mileage 0 gives false; MileageRateAmt is checked separately, so one can be null
            // while the other is set.
            get { return m_Attributes["Mileage"].Value == null; }
        }

        ///<summary>
        /// MileageRateAmt
        ///</summary>
        public bool MileageRateAmt
        {
            get { return m_Attributes["MileageRateAmt"].Value == null; }
        }

        ///<summary>
        /// NumberOfPhotos
        ///</summary>
        public bool NumberOfPhotos
        {
            // NumberOfPhotos 0 is present; it is paired with PhotoRateAmt only by name, not by any
            // check here.
            get { return m_Attributes["NumberOfPhotos"].Value == null; }
        }

        ///<summary>
        /// PhotoRateAmt
        ///</summary>
        public bool PhotoRateAmt
        {
            get { return m_Attributes["PhotoRateAmt"].Value == null; }
        }

        ///<summary>
        /// TaxRate
        ///</summary>
        public bool TaxRate
        {
            // A TaxRate of 0 reads as present, not null.
            get { return m_Attributes["TaxRate"].Value == null; }
        }
    }
}

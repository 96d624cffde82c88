/*
 * Exposes null tests over the attribute table passed to the base class, one per named entry. Each
 * getter indexes by a fixed string key, so renaming a property does not change the entry it reads;
 * the key string must keep matching the table's entry name.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoCaseSaleIsNull : IsNullHelper
    {
        public AoCaseSaleIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// AuctionValue
        ///</summary>
        public bool AuctionValue
        {
            // Only a null reference counts as missing, so an AuctionValue of 0 gives false.
            get { return m_Attributes["AuctionValue"].Value == null; }
        }

        ///<summary>
        /// EaseOnlineBidID
        ///</summary>
        public bool EaseOnlineBidID
        {
            get { return m_Attributes["EaseOnlineBidID"].Value == null; }
        }

        ///<summary>
        /// RepairType
        ///</summary>
        public bool RepairType
        {
            get { return m_Attributes["RepairType"].Value == null; }
        }

        ///<summary>
        /// SavedDate
        ///</summary>
        public bool SavedDate
        {
            get { return m_Attributes["SavedDate"].Value == null; }
        }

        ///<summary>
        /// SoldValue
        ///</summary>
        public bool SoldValue
        {
            // Likewise a SoldValue of 0 is reported as present.
            get { return m_Attributes["SoldValue"].Value == null; }
        }
    }
}

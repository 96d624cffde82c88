/*
 * Answers, for eight named attributes, whether the attribute table held by the base class has a
 * null Value for that name. The getters are independent of one another and share only the
 * inherited table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoSalvageIsNull : IsNullHelper
    {
        public AoSalvageIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Assessment_FK
        ///</summary>
        public bool Assessment_FK
        {
            // True means no Assessment_FK value is set; a value of 0 counts as set.
            get { return m_Attributes["Assessment_FK"].Value == null; }
        }

        ///<summary>
        /// CommercialValue
        ///</summary>
        public bool CommercialValue
        {
            get { return m_Attributes["CommercialValue"].Value == null; }
        }

        ///<summary>
        /// EstimatedRepairTotal
        ///</summary>
        public bool EstimatedRepairTotal
        {
            // Zero totals are values: an EstimatedRepairTotal of 0 gives false.
            get { return m_Attributes["EstimatedRepairTotal"].Value == null; }
        }

        ///<summary>
        /// EvaluationNotes
        ///</summary>
        public bool EvaluationNotes
        {
            get { return m_Attributes["EvaluationNotes"].Value == null; }
        }

        ///<summary>
        /// Notes
        ///</summary>
        public bool Notes
        {
            get { return m_Attributes["Notes"].Value == null; }
        }

        ///<summary>
        /// Repairable
        ///</summary>
        public bool Repairable
        {
            // Reports whether Repairable is unset, not its true or false value; a stored false
            // gives false.
            get { return m_Attributes["Repairable"].Value == null; }
        }

        ///<summary>
        /// UserSignature
        ///</summary>
        public bool UserSignature
        {
            get { return m_Attributes["UserSignature"].Value == null; }
        }

        ///<summary>
        /// VehicleMarketValue
        ///</summary>
        public bool VehicleMarketValue
        {
            get { return m_Attributes["VehicleMarketValue"].Value == null; }
        }
    }
}

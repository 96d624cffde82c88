/*
 * Tells whether the PartType and TotalCost entries in the table given to IsNullHelper hold null
 * Values, each property checking only its own key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    public class VCRepairTypeTotalsIsNull : IsNullHelper
    {
        public VCRepairTypeTotalsIsNull(AttributeHashtable attributes)
            : base(attributes){}
        public bool PartType { get { return m_Attributes["PartType"].Value == null; } }
        public bool TotalCost { get { return m_Attributes["TotalCost"].Value == null; } }
    }
}

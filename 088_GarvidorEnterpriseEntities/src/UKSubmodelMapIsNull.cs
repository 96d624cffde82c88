/*
 * Reports, for the ModelSheet, SubModel and UKSubModel entries of the given attribute table,
 * whether each holds null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class UKSubmodelMapIsNull : IsNullHelper
    {
        public UKSubmodelMapIsNull (AttributeHashtable attributes) : base(attributes) {}

        public bool ModelSheet{get{return m_Attributes["ModelSheet"].Value == null;}}
        /// <summary>
        /// SubModel and UKSubModel are separate keys and are tested independently.
        /// </summary>
        public bool SubModel{get{return m_Attributes["SubModel"].Value == null;}}
        public bool UKSubModel{get{return m_Attributes["UKSubModel"].Value == null;}}
    }
}

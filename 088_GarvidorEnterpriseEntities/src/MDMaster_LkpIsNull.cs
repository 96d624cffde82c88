/*
 * Reports whether the Description and Type entries of the inherited m_Attributes table hold null
 * Values, looked up afresh on each read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MDMaster_LkpIsNull : IsNullHelper
    {
        public MDMaster_LkpIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }
		public bool Type
        {
            get { return m_Attributes["Type"].Value == null; }
        }
    }
}

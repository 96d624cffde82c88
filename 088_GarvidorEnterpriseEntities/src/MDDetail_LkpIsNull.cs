/*
 * Reports whether the Description entry of the attribute table passed to the constructor holds a
 * null Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MDDetail_LkpIsNull : IsNullHelper
    {
        public MDDetail_LkpIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }
    }
}

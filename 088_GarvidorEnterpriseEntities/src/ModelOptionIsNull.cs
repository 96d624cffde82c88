/*
 * Reports whether the Code, Ind and Text entries of the inherited m_Attributes table hold null
 * Values, looked up afresh on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ModelOptionIsNull : IsNullHelper
    {
        public ModelOptionIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool Code
        {
            get { return m_Attributes["Code"].Value == null; }
        }
		public bool Ind
        {
            get { return m_Attributes["Ind"].Value == null; }
        }
		public bool Text
        {
            get { return m_Attributes["Text"].Value == null; }
        }
    }
}

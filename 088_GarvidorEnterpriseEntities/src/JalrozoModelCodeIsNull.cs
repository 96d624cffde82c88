/*
 * Reports whether the ModelName and ModelNo entries of the attribute table given to the
 * constructor hold a null Value, rereading the inherited m_Attributes on every access.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class JalrozoModelCodeIsNull : IsNullHelper
    {
        public JalrozoModelCodeIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool ModelName
        {
            get { return m_Attributes["ModelName"].Value == null; }
        }
		public bool ModelNo
        {
            get { return m_Attributes["ModelNo"].Value == null; }
        }
    }
}

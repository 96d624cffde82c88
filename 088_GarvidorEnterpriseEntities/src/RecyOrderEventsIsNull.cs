/*
 * Answers, for an order-events record, whether the RequestedBy or RequestedDate entry in the
 * attribute table passed at construction holds null. Each getter looks its key up again on every
 * read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RecyOrderEventsIsNull : IsNullHelper
	{
		#region Constructor
		public RecyOrderEventsIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool RequestedBy { get { return (m_Attributes["RequestedBy"].Value == null); }}
		public bool RequestedDate { get { return (m_Attributes["RequestedDate"].Value == null); }}
#endregion
	}
	#endregion
}

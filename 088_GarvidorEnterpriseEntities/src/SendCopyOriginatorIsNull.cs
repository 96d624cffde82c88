/*
 * Offers one null check, DateModified, which indexes the inherited m_Attributes by that key and
 * compares the entry's Value with null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SendCopyOriginatorIsNull : IsNullHelper
	{
		#region Constructor
		public SendCopyOriginatorIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool DateModified { get { return (m_Attributes["DateModified"].Value == null); }}
#endregion
	}
	#endregion
}

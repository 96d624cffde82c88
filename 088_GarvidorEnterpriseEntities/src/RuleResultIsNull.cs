/*
 * Has one getter, Value, which is true when the entry keyed "Value" holds null. Inside it, .Value
 * reads the entry's member, not this property.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RuleResultIsNull : IsNullHelper
	{
		#region Constructor
		public RuleResultIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool Value { get { return (m_Attributes["Value"].Value == null); }}
#endregion
	}
	#endregion
}

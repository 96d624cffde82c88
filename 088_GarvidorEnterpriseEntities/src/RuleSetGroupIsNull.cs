/*
 * Only forwards the attribute table to IsNullHelper; this class defines no null checks of its own.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RuleSetGroupIsNull : IsNullHelper
	{
		#region Constructor
		public RuleSetGroupIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
#endregion
	}
	#endregion
}

/*
 * Wraps an attribute table but adds no null checks of its own; anything callable comes from
 * IsNullHelper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RuleGroupFeaturesIsNull : IsNullHelper
	{
		#region Constructor
		public RuleGroupFeaturesIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
#endregion
	}
	#endregion
}

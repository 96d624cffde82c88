/*
 * Passes its attribute table to IsNullHelper and adds nothing else, so callers get no field-level
 * null checks from this type.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RuleSetFeaturesIsNull : IsNullHelper
	{
		#region Constructor
		public RuleSetFeaturesIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
#endregion
	}
	#endregion
}

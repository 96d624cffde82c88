/*
 * Declares no null-check getters. The constructor just forwards the attribute table to
 * IsNullHelper, so only inherited members are available.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RuleGroupReportIsNull : IsNullHelper
	{
		#region Constructor
		public RuleGroupReportIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
#endregion
	}
	#endregion
}

/*
 * Reports whether the Action, Enabled or System entries are null; an Enabled entry holding false
 * still reports false. As a member, System hides the System namespace within this class.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RuleGroupActionIsNull : IsNullHelper
	{
		#region Constructor
		public RuleGroupActionIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool Action { get { return (m_Attributes["Action"].Value == null); }}
		public bool Enabled { get { return (m_Attributes["Enabled"].Value == null); }}
		public bool System { get { return (m_Attributes["System"].Value == null); }}
#endregion
	}
	#endregion
}

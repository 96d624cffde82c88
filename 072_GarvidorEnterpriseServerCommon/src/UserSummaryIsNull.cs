using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an UserSummary entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class UserSummaryIsNull :IsNullHelper
	{
		public UserSummaryIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool Action
		{
			get { return (m_Attributes["Action"].Value == null);}
		}
		public bool Counts
		{
			get { return (m_Attributes["Counts"].Value == null);}
		}
		public bool UserId
		{
			get { return (m_Attributes["UserId"].Value == null);}
		}
	}
}

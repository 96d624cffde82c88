using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an Users entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class UsersIsNull :IsNullHelper
	{
		public UsersIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool Description
		{
			get { return (m_Attributes["Description"].Value == null);}
		}
		public bool UserID
		{
			get { return (m_Attributes["UserID"].Value == null);}
		}
	}
}

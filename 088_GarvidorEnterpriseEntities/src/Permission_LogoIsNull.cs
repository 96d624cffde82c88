/*
 * Reports whether the icon and permission-id attributes in the inherited m_Attributes table hold a
 * null Value, and each getter re-reads its literal key on every call.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class Permission_LogoIsNull : IsNullHelper
	{
		#region constructor

		public Permission_LogoIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool IconImage
		{
			get
			{ return (m_Attributes["IconImage"].Value) == null;}
		}
		public bool IconPath
		{
			get
			{ return (m_Attributes["IconPath"].Value) == null;}
		}
		public bool PermissionId
		{
			get
			{ return (m_Attributes["PermissionId"].Value) == null;}
		}

		#endregion properties
	}

}

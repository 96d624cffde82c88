/*
 * Exposes null checks for eight attributes held in the inherited m_Attributes table; each getter
 * indexes its literal key and returns true only when that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class PermissionIsNull : IsNullHelper
	{
		#region constructor

		public PermissionIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool AccessUrl
		{
			get
			{ return (m_Attributes["AccessUrl"].Value) == null;}
		}
		public bool Category
		{
			get
			{ return (m_Attributes["Category"].Value) == null;}
		}
		public bool Code
		{
			get
			{ return (m_Attributes["Code"].Value) == null;}
		}
		public bool Description
		{
			get
			{ return (m_Attributes["Description"].Value) == null;}
		}
		/// <summary>
		/// IsRequired tests presence, not the flag itself: a stored false is not null, so this
		/// returns false.
		/// </summary>
		public bool IsRequired
		{
			get
			{ return (m_Attributes["IsRequired"].Value) == null;}
		}
		public bool ParentCode
		{
			get
			{ return (m_Attributes["ParentCode"].Value) == null;}
		}
		public bool Position
		{
			get
			{ return (m_Attributes["Position"].Value) == null;}
		}
		public bool System
		{
			get
			{ return (m_Attributes["System"].Value) == null;}
		}

		#endregion properties
	}

}

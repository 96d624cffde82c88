/*
 * Reports whether each of four attributes in the inherited m_Attributes table has a null Value.
 * The constructor forwards the AttributeHashtable to IsNullHelper and adds no checks.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class PermissionTypeIsNull : IsNullHelper
	{
		#region constructor

		public PermissionTypeIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool BusRoleType
		{
			get
			{ return (m_Attributes["BusRoleType"].Value) == null;}
		}
		/// <summary>
		/// A stored false for IsSystemAccess is non-null and yields false.
		/// </summary>
		public bool IsSystemAccess
		{
			get
			{ return (m_Attributes["IsSystemAccess"].Value) == null;}
		}
		public bool Permission
		{
			get
			{ return (m_Attributes["Permission"].Value) == null;}
		}
		public bool System
		{
			get
			{ return (m_Attributes["System"].Value) == null;}
		}

		#endregion properties
	}

}

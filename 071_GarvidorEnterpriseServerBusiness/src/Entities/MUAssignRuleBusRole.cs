/*
 * A business role (agency) that an MUAssign rule assigns to, with the most open work it may hold
 * (0: no limit).
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
	[Serializable()]
	public class MUAssignRuleBusRole : DocumentEntity
	{
		public MUAssignRuleBusRole()
		{
			AddAttributeInfo("BusRoleID", 16, typeof(System.Guid));
			AddAttributeInfo("BusRoleName", 100, typeof(System.String));
			AddAttributeInfo("MaxWorkLoad", 10, typeof(System.Int32));
		}

		public System.Guid BusRoleID
		{
			get { return Attributes["BusRoleID"].Value == null ? Guid.Empty : (System.Guid)Attributes["BusRoleID"].Value; }
			set { Attributes["BusRoleID"].Value = value; }
		}

		public System.String BusRoleName
		{
			get { return Attributes["BusRoleName"].Value as System.String; }
			set { Attributes["BusRoleName"].Value = value; }
		}

		public System.Int32 MaxWorkLoad
		{
			get { return Attributes["MaxWorkLoad"].Value == null ? 0 : (System.Int32)Attributes["MaxWorkLoad"].Value; }
			set { Attributes["MaxWorkLoad"].Value = value; }
		}
	}
}

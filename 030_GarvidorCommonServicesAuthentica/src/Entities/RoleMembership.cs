/*
 * Links one user to a role. It carries no attributes of its own, declares the RoleMembership
 * association back to RoleDefinition, and exposes UserDefinition as a single associated object.
 */
using System;
using System.Web;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable()]
	[PersistenceInfo("OBID", "ROLMEM")]
	[Association("UserDefinition", "UserDefinition", 1, AggregationType.Composed, true)]
	[Association("RoleMembership", "RoleDefinition", 1, AggregationType.Shared, false)]
	public class RoleMembership : DocumentEntity
	{
		private RoleMembershipIsNull m_IsNull;

		public RoleMembershipIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		/// <summary>
		/// Adds no attributes; the constructor still calls it before building the IsNull companion.
		/// </summary>
		private void InitialiseAttributes()
		{
		}

		public RoleMembership() 
		{
			InitialiseAttributes();
			m_IsNull = new RoleMembershipIsNull(Attributes);
		}

		public UserDefinition UserDefinition
		{
			get
			{
				return (UserDefinition) Associated[RoleMembership.Association.UserDefinition].AsObject;
			}
			// Writing goes through the AsList view's Replace, while reading uses AsObject.
			set
			{
				Associated[RoleMembership.Association.UserDefinition].AsList.Replace(value);
			}
		}

		public static class Association
		{
			public const string UserDefinition = "UserDefinition";
		}
	}
}

/*
 * Defines a role for one application within one company, holding its name, application name and
 * company code as string attributes. Its members are reached through the RoleMembership list,
 * whose other end is declared on RoleMembership under the same association name. Values are stored
 * in the inherited Attributes collection and registered before the IsNull companion is built.
 */
using System;
using System.Web;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable()]
	[PersistenceInfo("OBID", "ROLDEF")]
	[Association("RoleMembership", "RoleMembership", 0, AggregationType.Shared, true)]
	public class RoleDefinition : DocumentEntity
	{
		private RoleDefinitionIsNull m_IsNull;

		public RoleDefinitionIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo(RoleDefinition.Attribute.ApplicationName, 100, typeof (string));
			// CompanyCode is registered here with 20, compared with 255 on CompanyDefinition and
			// 50 on SignOnDetails for attributes of the same name.
			AddAttributeInfo(RoleDefinition.Attribute.CompanyCode, 20, typeof (string));
			AddAttributeInfo(RoleDefinition.Attribute.RoleName, 255, typeof (string));
		}

		public RoleDefinition() 
		{
			InitialiseAttributes();
			m_IsNull = new RoleDefinitionIsNull(Attributes);
		}

		public string ApplicationName
		{
			get
			{
				return Attributes[RoleDefinition.Attribute.ApplicationName].Value as string;
			}
			set
			{
				Attributes[RoleDefinition.Attribute.ApplicationName].Value = value;
			}
		}

		public string CompanyCode
		{
			get
			{
				return Attributes[RoleDefinition.Attribute.CompanyCode].Value as string;
			}
			set
			{
				Attributes[RoleDefinition.Attribute.CompanyCode].Value = value;
			}
		}

		public string RoleName
		{
			get
			{
				return Attributes[RoleDefinition.Attribute.RoleName].Value as string;
			}
			set
			{
				Attributes[RoleDefinition.Attribute.RoleName].Value = value;
			}
		}

		/// <summary>
		/// Read-only typed list taken from the association named by Association.RoleMembership.
		/// </summary>
		public EntityList<RoleMembership> RoleMembership
		{
			get
			{
				return (EntityList<RoleMembership>) Associated[RoleDefinition.Association.RoleMembership].AsList;
			}
		}

		public static class Association
		{
			public const string RoleMembership = "RoleMembership";
		}

		public static class Attribute
		{
			public const string ApplicationName = "ApplicationName";
			public const string CompanyCode = "CompanyCode";
			public const string RoleName = "RoleName";
		}
	}
}

/*
 * The AeeBusRole entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AEBROL", "ADMIN_NET")]
	[Association("AeeBusRolePermission", "AeeBusRolePermission", 0, AggregationType.None, true)]
	[Association("TerminalId", "TerminalId", 1, AggregationType.None, true)]
	[Association("Company", "AeeBusRole", 1, AggregationType.Composition, true)]
	[Association("CountryState", "CountryState", 1, AggregationType.Composition, true)]
	public class AeeBusRole : DocumentEntity
	{
		private AeeBusRoleIsNull m_IsNull;
		public AeeBusRoleIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("AeeBusGroupType", 0, typeof(AeeBusGroupTypeEnum));
			AddAttributeInfo("AeeBusRoleStatus", 0, typeof(AeeBusRoleStatusEnum));
			AddAttributeInfo("AeeBusRoleType", 0, typeof(AeeBusRoleTypeEnum));
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("EasyOnlineID", 0, typeof(string));
			AddAttributeInfo("Email", 0, typeof(string));
			AddAttributeInfo("ExternalCode", 0, typeof(string));
			AddAttributeInfo("Firstname", 0, typeof(string));
			AddAttributeInfo("IncorrectLoginCount", 0, typeof(int));
			AddAttributeInfo("IsCoAdministrator", 0, typeof(bool));
			AddAttributeInfo("IsDefaultGroup", 0, typeof(bool));
			AddAttributeInfo("Lastname", 0, typeof(string));
			AddAttributeInfo("LegalRegNumber", 0, typeof(string));
			AddAttributeInfo("Login_Name", 0, typeof(string));
			AddAttributeInfo("MUAMaxWorkload", 0, typeof(int));
			AddAttributeInfo("Password", 0, typeof(string));
			AddAttributeInfo("PasswordExpiry", 0, typeof(DateTime));
		}

		public AeeBusRole()
		{
			InitialiseAttributes();
			m_IsNull = new AeeBusRoleIsNull(Attributes);
		}

		public static class Association
		{
			public const string AeeBusRolePermission = "AeeBusRolePermission";
			public const string TerminalId = "TerminalId";
			public const string Company = "Company";
			public const string CountryState = "CountryState";
		}

		public static class Attribute
		{
			public const string AeeBusGroupType = "AeeBusGroupType";
			public const string AeeBusRoleStatus = "AeeBusRoleStatus";
			public const string AeeBusRoleType = "AeeBusRoleType";
			public const string Description = "Description";
			public const string EasyOnlineID = "EasyOnlineID";
			public const string Email = "Email";
			public const string ExternalCode = "ExternalCode";
			public const string Firstname = "Firstname";
			public const string IncorrectLoginCount = "IncorrectLoginCount";
			public const string IsCoAdministrator = "IsCoAdministrator";
			public const string IsDefaultGroup = "IsDefaultGroup";
			public const string Lastname = "Lastname";
			public const string LegalRegNumber = "LegalRegNumber";
			public const string Login_Name = "Login_Name";
			public const string MUAMaxWorkload = "MUAMaxWorkload";
			public const string Password = "Password";
			public const string PasswordExpiry = "PasswordExpiry";
		}

		public AeeBusGroupTypeEnum AeeBusGroupType
		{
			get { return (AeeBusGroupTypeEnum)Attributes["AeeBusGroupType"].Value; }
			set { Attributes["AeeBusGroupType"].Value = value; }
		}

		public AeeBusRoleStatusEnum AeeBusRoleStatus
		{
			get { return (AeeBusRoleStatusEnum)Attributes["AeeBusRoleStatus"].Value; }
			set { Attributes["AeeBusRoleStatus"].Value = value; }
		}

		public AeeBusRoleTypeEnum AeeBusRoleType
		{
			get { return (AeeBusRoleTypeEnum)Attributes["AeeBusRoleType"].Value; }
			set { Attributes["AeeBusRoleType"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public string EasyOnlineID
		{
			get { return Attributes["EasyOnlineID"].Value as string; }
			set { Attributes["EasyOnlineID"].Value = value; }
		}

		public string Email
		{
			get { return Attributes["Email"].Value as string; }
			set { Attributes["Email"].Value = value; }
		}

		public string ExternalCode
		{
			get { return Attributes["ExternalCode"].Value as string; }
			set { Attributes["ExternalCode"].Value = value; }
		}

		public string Firstname
		{
			get { return Attributes["Firstname"].Value as string; }
			set { Attributes["Firstname"].Value = value; }
		}

		public int IncorrectLoginCount
		{
			get { return (int)Attributes["IncorrectLoginCount"].Value; }
			set { Attributes["IncorrectLoginCount"].Value = value; }
		}

		public bool IsCoAdministrator
		{
			get { return (bool)Attributes["IsCoAdministrator"].Value; }
			set { Attributes["IsCoAdministrator"].Value = value; }
		}

		public bool IsDefaultGroup
		{
			get { return (bool)Attributes["IsDefaultGroup"].Value; }
			set { Attributes["IsDefaultGroup"].Value = value; }
		}

		public string Lastname
		{
			get { return Attributes["Lastname"].Value as string; }
			set { Attributes["Lastname"].Value = value; }
		}

		public string LegalRegNumber
		{
			get { return Attributes["LegalRegNumber"].Value as string; }
			set { Attributes["LegalRegNumber"].Value = value; }
		}

		public string Login_Name
		{
			get { return Attributes["Login_Name"].Value as string; }
			set { Attributes["Login_Name"].Value = value; }
		}

		public int MUAMaxWorkload
		{
			get { return (int)Attributes["MUAMaxWorkload"].Value; }
			set { Attributes["MUAMaxWorkload"].Value = value; }
		}

		public string Password
		{
			get { return Attributes["Password"].Value as string; }
			set { Attributes["Password"].Value = value; }
		}

		public DateTime PasswordExpiry
		{
			get { return (DateTime)Attributes["PasswordExpiry"].Value; }
			set { Attributes["PasswordExpiry"].Value = value; }
		}

		public EntityList<AeeBusRolePermission> AeeBusRolePermission
		{
			get { return (EntityList<AeeBusRolePermission>)Associated["AeeBusRolePermission"].AsList; }
		}

		public TerminalId TerminalId
		{
			get { return (TerminalId)Associated["TerminalId"].AsObject; }
			set { Associated["TerminalId"].AsList.Replace(value); }
		}

		public AeeBusRole Company
		{
			get { return (AeeBusRole)Associated["Company"].AsObject; }
			set { Associated["Company"].AsList.Replace(value); }
		}

		public CountryState CountryState
		{
			get { return (CountryState)Associated["CountryState"].AsObject; }
			set { Associated["CountryState"].AsList.Replace(value); }
		}
	}
}

/*
 * Extends UserCredential with first and last names and a link to one CompanyDefinition. The two
 * name attributes are registered in the Attributes collection alongside whatever the base class
 * holds. The class declares six associations but gives an accessor only to CompanyDefinition,
 * although the Association class lists keys for all six. Its IsNull helper hides the base one, and
 * UserDefinitionDataObject reads both the inherited and the new attributes through it.
 */
using System;
using Garvidor.Common.BaseContracts.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "USRDEF")]
	[Association("AuditLog", "AuditLog", 1, AggregationType.Associate)]
	[Association("AuthScope", "AuthScope", 1, AggregationType.Associate)]
	[Association("ChangedPassword", "ChangedPassword", 1,
		AggregationType.Composite, true)]
	[Association("CompanyDefinition", "CompanyDefinition", 1, AggregationType.Associate)]
	[Association("SignOnDetails", "SignOnDetails", 0, AggregationType.Composite)]
	[Association("UserGroupMembership", "UserGroupMembership", 0,
		AggregationType.Composite)]
	public class UserDefinition : UserCredential
	{
		#region members

		private UserDefinitionIsNull m_IsNull;

		/// <summary>
		/// Declared new, so through a UserDefinition reference IsNull returns the
		/// UserDefinitionIsNull built in this constructor rather than the base class's helper.
		/// </summary>
		public new UserDefinitionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		private void InitialiseAttributes()
		{
			AddAttributeInfo(UserDefinition.Attribute.FirstName, 25, typeof(String));
			AddAttributeInfo(UserDefinition.Attribute.LastName, 64, typeof(String));
		}

		public UserDefinition()
		{
			InitialiseAttributes();
			m_IsNull = new UserDefinitionIsNull(Attributes);
		}

		#endregion constructors
		#region Attributes
		#region FirstName attribute

		/// <summary>
		/// Get/Set FirstName
		/// </summary>
		public String FirstName
		{
			// This is a direct cast: a null Value comes back as null, but a non-string Value
			// throws instead of yielding null as an as cast would. LastName behaves the same.
			get { return (String)Attributes[Attribute.FirstName].Value; }
			set { Attributes[Attribute.FirstName].Value = value; }
		}

		#endregion //FirstName
		#region LastName attribute

		/// <summary>
		/// Get/Set LastName
		/// </summary>
		public String LastName
		{
			get { return (String)Attributes[Attribute.LastName].Value; }
			set { Attributes[Attribute.LastName].Value = value; }
		}

		#endregion //LastName

		#endregion
		#region Associations

		#region Association "CompanyDefinition" methods

		/// <summary>
		/// Get/set the associated CompanyDefinition
		/// </summary>
		public CompanyDefinition CompanyDefinition 
		{
			// The getter reads the single-object view. The setter calls Replace on the list view
			// of the same CompanyDefinition entry.
			get { return (CompanyDefinition)Associated[UserDefinition.Association.CompanyDefinition].AsObject; }
			set { Associated[UserDefinition.Association.CompanyDefinition].AsList.Replace(value); }
		}

		#endregion // Association "CompanyDefinition" methods

		#endregion // Associations

		#region Attribute and Association classes

		/// <summary>
		///	Properties reachable from UserDefinition instances.
		/// </summary>
		public static class Association
		{
			public const string AuditLog = "AuditLog";
			public const string AuthScope = "AuthScope";
			public const string ChangedPassword = "ChangedPassword";
			public const string CompanyDefinition = "CompanyDefinition";
			public const string SignOnDetails = "SignOnDetails";
			public const string UserGroupMembership = "UserGroupMembership";
		}

		public static class Attribute
		{
			public const String FirstName = "FirstName";
			public const String LastName = "LastName";
		}
		#endregion // Attribute and Association classes
	}
}

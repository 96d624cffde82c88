/*
 * Records one audit entry as a persisted document entity: an action, a details string and an entry
 * date in the base class's Attributes collection, plus a composite list of AuditLogChange entries.
 * Three single-object links, ChangedUser, ChangedBy and ChangedCompany, point to UserDefinition,
 * UserDefinition and CompanyDefinition. The two user links share a target type and differ only by
 * their keys. The constructor registers the attributes before it builds the IsNull helper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// A log is created in the event that data is changed.
	/// This class creates the log itself, whilst there is a related object that defines the changes made.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "AUDLOG")]
	[Association("AuditLogChange", "AuditLogChange", 0, AggregationType.Composite, true)]
	[Association("ChangedUser", "UserDefinition", 1, AggregationType.Associate, true)]
	[Association("ChangedBy", "UserDefinition", 1, AggregationType.Associate, true)]
	[Association("ChangedCompany", "CompanyDefinition", 1, AggregationType.Associate, true)]
	public class AuditLog : DocumentEntity
	{
		#region members

		private AuditLogIsNull m_IsNull;

		public AuditLogIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		private void InitialiseAttributes()
		{
			// AuditAction and EntryDate pass 0. Details, the only string, passes 255.
			AddAttributeInfo(AuditLog.Attribute.AuditAction, 0, typeof(AuditActionEnum));
			AddAttributeInfo(AuditLog.Attribute.Details, 255, typeof(String));
			AddAttributeInfo(AuditLog.Attribute.EntryDate, 0, typeof(DateTime));
		}

		public AuditLog()
		{
			InitialiseAttributes();
			m_IsNull = new AuditLogIsNull(Attributes);
		}

		#endregion constructors
		#region Attributes

		#region AuditAction attribute

		/// <summary>
		/// Get/Set AuditAction
		/// </summary>
		public AuditActionEnum AuditAction
		{
			// This is an unboxing cast to the enum. Like EntryDate, it throws on a null Value, so
			// check IsNull first.
			get { return (AuditActionEnum) Attributes[Attribute.AuditAction].Value; }
			set { Attributes[Attribute.AuditAction].Value = value; }
		}

		#endregion //AuditAction

		#region Details attribute

		/// <summary>
		/// Get/Set Details
		/// </summary>
		public String Details
		{
			get { return Attributes[Attribute.Details].Value as String; }
			set { Attributes[Attribute.Details].Value = value; }
		}

		#endregion //Details

		#region EntryDate attribute

		/// <summary>
		/// Get/Set EntryDate
		/// </summary>
		public DateTime EntryDate
		{
			get { return (DateTime) Attributes[Attribute.EntryDate].Value; }
			set { Attributes[Attribute.EntryDate].Value = value; }
		}

		#endregion //EntryDate
		#endregion

		#region Associations

		#region Association "AuditLogChange" methods

		/// <summary>
		/// Get/Create the associated AuditLogChange
		/// </summary>
		public EntityList<AuditLogChange> AuditLogChange
		{
			// Returns a read-only list view of the composite AuditLogChange association, cast to
			// EntityList<AuditLogChange>; changes go through the returned list.
			get { return (EntityList<AuditLogChange>) Associated[AuditLog.Association.AuditLogChange].AsList; }
		}

		#endregion // Association "AuditLogChange" methods
		#region Association "ChangedUser" methods

		/// <summary>
		/// Get/set the associated UserDefinition
		/// </summary>
		public UserDefinition ChangedUser
		{
			// The getter reads the single-object view under the ChangedUser key, and the setter
			// calls Replace on the list view of that same entry. ChangedBy and ChangedCompany
			// follow the same pattern.
			get { return (UserDefinition) Associated[AuditLog.Association.ChangedUser].AsObject; }
			set { Associated[AuditLog.Association.ChangedUser].AsList.Replace(value); }
		}

		#endregion // Association "ChangedUser" methods
		#region Association "ChangedBy" methods

		/// <summary>
		/// Get/set the associated UserDefinition
		/// </summary>
		public UserDefinition ChangedBy
		{
			// This link has the same target type as ChangedUser but is keyed by ChangedBy, so the
			// two are read and written through different Associated entries.
			get { return (UserDefinition) Associated[AuditLog.Association.ChangedBy].AsObject; }
			set { Associated[AuditLog.Association.ChangedBy].AsList.Replace(value); }
		}

		#endregion // Association "ChangedBy" methods
		#region Association "ChangedCompany" methods

		/// <summary>
		/// Get/set the associated CompanyDefinition
		/// </summary>
		public CompanyDefinition ChangedCompany
		{
			get { return (CompanyDefinition) Associated[AuditLog.Association.ChangedCompany].AsObject; }
			set { Associated[AuditLog.Association.ChangedCompany].AsList.Replace(value); }
		}

		#endregion // Association "ChangedCompany" methods

		#endregion // Associations

		#region Attribute and Association classes

		/// <summary>
		///	Properties reachable from AuditLog instances.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// Each key equals the first argument of one class-level Association attribute on
			/// AuditLog.
			/// </summary>
			public const string AuditLogChange = "AuditLogChange";
			public const string ChangedUser = "ChangedUser";
			public const string ChangedBy = "ChangedBy";
			public const string ChangedCompany = "ChangedCompany";
		}

		public static class Attribute
		{
			public const string AuditAction = "AuditAction";
			public const string Details = "Details";
			public const string EntryDate = "EntryDate";
		}

		#endregion // Attribute and Association classes

	}
}

/*
 * Holds one permission record as a persisted document entity: a creator, a creation time, a
 * granted flag and a principal string, plus a link to one AccessLayer. The values live in the base
 * class's Attributes collection, keyed by the names in the nested Attribute class. The link lives
 * in Associated under the AccessLayer key. The constructor registers the four attributes before it
 * builds the IsNull helper over that same collection, so callers can test a value for null before
 * reading it.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Declares permissions to applications attached to layers of access.
	/// Defines what permissions a user/group has in relation to applications.
	/// </summary>
	[Serializable]
	[Association("AccessLayer", "AccessLayer", 1, AggregationType.Associate, true)]
	[Association("AccessPermission", "ClientApp", 1, AggregationType.Composite, false)]
	[PersistenceInfo("OBID", "ACSPER")]
	public class AccessPermission : DocumentEntity
	{
		#region members

		private AccessPermissionIsNull m_IsNull;

		public AccessPermissionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		/// <summary>
		/// Registers each attribute by name, with a number and a CLR type; the two strings pass
		/// 255, while the DateTime and Boolean pass 0.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(AccessPermission.Attribute.CreationBy, 255, typeof(String));
			AddAttributeInfo(AccessPermission.Attribute.CreationDate, 0, typeof(DateTime));
			AddAttributeInfo(AccessPermission.Attribute.IsGranted, 0, typeof(Boolean));
			AddAttributeInfo(AccessPermission.Attribute.PrincipleId, 255, typeof(String));
		}

		public AccessPermission()
		{
			InitialiseAttributes();
			m_IsNull = new AccessPermissionIsNull(Attributes);
		}

		#endregion constructors
		#region Attributes

		#region CreationBy attribute

		/// <summary>
		/// Get/Set CreationBy
		/// </summary>
		public String CreationBy
		{
			get { return Attributes[Attribute.CreationBy].Value as String; }
			set { Attributes[Attribute.CreationBy].Value = value; }
		}

		#endregion //CreationBy

		#region CreationDate attribute

		/// <summary>
		/// Get/Set CreationDate
		/// </summary>
		public DateTime CreationDate
		{
			// This is an unboxing cast, so a null stored Value throws instead of giving a default;
			// check IsNull.CreationDate first. IsGranted below behaves the same way.
			get { return (DateTime) Attributes[Attribute.CreationDate].Value; }
			set { Attributes[Attribute.CreationDate].Value = value; }
		}

		#endregion //CreationDate

		#region IsGranted attribute

		/// <summary>
		/// Get/Set IsGranted
		/// </summary>
		public Boolean IsGranted
		{
			get { return (Boolean) Attributes[Attribute.IsGranted].Value; }
			set { Attributes[Attribute.IsGranted].Value = value; }
		}

		#endregion //IsGranted

		#region PrincipleId attribute

		/// <summary>
		/// Get/Set PrincipleId
		/// </summary>
		public String PrincipleId
		{
			get { return Attributes[Attribute.PrincipleId].Value as String; }
			set { Attributes[Attribute.PrincipleId].Value = value; }
		}

		#endregion //PrincipleId
		#endregion

		#region Associations

		#region Association "AccessLayer" methods

		/// <summary>
		/// Get/set the associated AccessLayer
		/// </summary>
		public AccessLayer AccessLayer
		{
			// The getter reads the single-object view of the association. The setter hands the
			// value to Replace on the list view of the same Associated entry.
			get { return (AccessLayer) Associated[Association.AccessLayer].AsObject; }
			set {  Associated[Association.AccessLayer].AsList.Replace(value);	 }
		}

		#endregion // Association "AccessLayer" methods

		#endregion // Associations

		#region Attribute and Association classes

		/// <summary>
		///	Properties reachable from AccessPermission instances.
		/// </summary>
		public static class Association
		{
			public const string AccessLayer = "AccessLayer";
		}

		public static class Attribute
		{
			public const string CreationBy = "CreationBy";
			public const string CreationDate = "CreationDate";
			public const string IsGranted = "IsGranted";
			public const string PrincipleId = "PrincipleId";
		}

		#endregion // Attribute and Association classes

	}
}

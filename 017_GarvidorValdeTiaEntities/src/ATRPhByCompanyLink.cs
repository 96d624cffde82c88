/*
 * Persistent record that carries three Guid keys, AeeBusRole_FK, Current_FK and Link_FK, together
 * with creation and last-update dates and an enabled flag. It exposes no association properties:
 * Current_FK and Link_FK are plain keys, and the composition declared toward ATRSOPhComLink under
 * the name SOPhComLink has no accessor. All six attributes are value types, so every getter
 * unboxes, and the IsNull helper is the way to detect an unset field.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRPhByCompanyLink.
	/// </summary>
	[PersistenceInfo("OBID", "ATPHBL", "ValdeTia")]
	[AssociationAttribute("SOPhComLink", "ATRSOPhComLink", 0, AggregationType.Composition, false)]
	[Serializable]
	public class ATRPhByCompanyLink : DocumentEntity
	{
		#region Attributes and Associations

		public static class Attribute
		{
			public const string AeeBusRole_FK = "AeeBusRole_FK"; // type: Guid
			public const string CreateDate = "CreateDate"; // type: DateTime
			public const string Current_FK = "Current_FK"; // type: Guid
			public const string Enabled = "Enabled"; // type: bool
			public const string LastUpdateDate = "LastUpdateDate"; // type: DateTime
			public const string Link_FK = "Link_FK"; // type: Guid
		} // Attribute

		private ATRPhByCompanyLinkIsNull m_IsNull;
		public ATRPhByCompanyLinkIsNull IsNull { get { return m_IsNull; } }


		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.AeeBusRole_FK, 0, typeof(Guid));
			base.AddAttributeInfo(Attribute.CreateDate, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.Current_FK, 0, typeof(Guid));
			base.AddAttributeInfo(Attribute.Enabled, 0, typeof(bool));
			base.AddAttributeInfo(Attribute.LastUpdateDate, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.Link_FK, 0, typeof(Guid));
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRPhByCompanyLink()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ATRPhByCompanyLinkIsNull(this.Attributes);
		} // ATRPhByCompanyLink

		#endregion Constructor

		public Guid AeeBusRole_FK
		{
			set { Attributes[Attribute.AeeBusRole_FK].Value = value; }
			get { return (Guid)Attributes[Attribute.AeeBusRole_FK].Value; }
		}

		public DateTime CreateDate
		{
			set { Attributes[Attribute.CreateDate].Value = value; }
			// DateTime is a value type, so an unset CreateDate cannot come back as null; the
			// unboxing cast throws instead of returning DateTime.MinValue.
			get { return (DateTime)Attributes[Attribute.CreateDate].Value; }
		}

		public Guid Current_FK
		{
			set { Attributes[Attribute.Current_FK].Value = value; }
			get { return (Guid)Attributes[Attribute.Current_FK].Value; }
		}

		public bool Enabled
		{
			set { Attributes[Attribute.Enabled].Value = value; }
			get { return (bool)Attributes[Attribute.Enabled].Value; }
		}

		public DateTime LastUpdateDate
		{
			set { Attributes[Attribute.LastUpdateDate].Value = value; }
			// LastUpdateDate is only stored here; nothing in the class refreshes it when other
			// attributes change.
			get { return (DateTime)Attributes[Attribute.LastUpdateDate].Value; }
		}

		public Guid Link_FK
		{
			set { Attributes[Attribute.Link_FK].Value = value; }
			get { return (Guid)Attributes[Attribute.Link_FK].Value; }
		}


	} // class ATRPhByCompanyLink
} // namespace

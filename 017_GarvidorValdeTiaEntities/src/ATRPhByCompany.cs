/*
 * Persistent per-company setup of one ATRPhaseType. It holds the business-role key, an enabled
 * flag, HoursAfterClosing, ImageAmount, a send-notification flag and a Sequence number. It links
 * to exactly one phase type through the ATRPhaseType association. ATRSOPhaseItem records reference
 * it through the reverse link, which has no property here. All six attributes are value types, so
 * each getter unboxes and an unset value must be detected through IsNull.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRPhByCompany.
	/// </summary>
	[PersistenceInfo("OBID", "ATPHBC", "ValdeTia")]
	[AssociationAttribute("ATRPhByCompany", "ATRSOPhaseItem", 0, AggregationType.Composition, false)]
	[AssociationAttribute("ATRPhaseType", "ATRPhaseType", 1, AggregationType.Composition, true)]
	[Serializable]
	public class ATRPhByCompany : DocumentEntity
	{
		#region Attributes and Associations

		public static class Attribute
		{
			public const string AeeBusRole_FK = "AeeBusRole_FK"; // type: Guid
			public const string Enabled = "Enabled"; // type: bool
			public const string HoursAfterClosing = "HoursAfterClosing"; // type: int
			public const string ImageAmount = "ImageAmount"; // type: int
			public const string SendNotification = "SendNotification"; // type: bool
			public const string Sequence = "Sequence"; // type: int
		} // Attribute

		public static class Association
		{
			public const string ATRPhaseType = "ATRPhaseType"; // type: Composition
		} // Association

		private ATRPhByCompanyIsNull m_IsNull;
		public ATRPhByCompanyIsNull IsNull { get { return m_IsNull; } }


		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.AeeBusRole_FK, 0, typeof(Guid));
			base.AddAttributeInfo(Attribute.Enabled, 0, typeof(bool));
			base.AddAttributeInfo(Attribute.HoursAfterClosing, 0, typeof(int));
			base.AddAttributeInfo(Attribute.ImageAmount, 0, typeof(int));
			base.AddAttributeInfo(Attribute.SendNotification, 0, typeof(bool));
			// Sequence is stored as a plain int; nothing in this class keeps it unique or ordered
			// across the rows of one company.
			base.AddAttributeInfo(Attribute.Sequence, 0, typeof(int));
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRPhByCompany()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ATRPhByCompanyIsNull(this.Attributes);
		} // ATRPhByCompany

		#endregion Constructor

		public Guid AeeBusRole_FK
		{
			set { Attributes[Attribute.AeeBusRole_FK].Value = value; }
			get { return (Guid)Attributes[Attribute.AeeBusRole_FK].Value; }
		}

		public bool Enabled
		{
			set { Attributes[Attribute.Enabled].Value = value; }
			get { return (bool)Attributes[Attribute.Enabled].Value; }
		}

		public int HoursAfterClosing
		{
			set { Attributes[Attribute.HoursAfterClosing].Value = value; }
			// HoursAfterClosing, ImageAmount and Sequence unbox to int, so a stored value of
			// another numeric type, such as a long, throws an invalid cast even when it would fit.
			get { return (int)Attributes[Attribute.HoursAfterClosing].Value; }
		}

		public int ImageAmount
		{
			set { Attributes[Attribute.ImageAmount].Value = value; }
			get { return (int)Attributes[Attribute.ImageAmount].Value; }
		}

		public bool SendNotification
		{
			set { Attributes[Attribute.SendNotification].Value = value; }
			get { return (bool)Attributes[Attribute.SendNotification].Value; }
		}

		public int Sequence
		{
			set { Attributes[Attribute.Sequence].Value = value; }
			get { return (int)Attributes[Attribute.Sequence].Value; }
		}

		public ATRPhaseType ATRPhaseType
		{
			// Setting goes through Replace on the association's list, and reading casts AsObject
			// to ATRPhaseType.
			set { Associated[Association.ATRPhaseType].AsList.Replace(value); }
			get { return (ATRPhaseType)Associated[Association.ATRPhaseType].AsObject; }
		}


	} // class ATRPhByCompany
} // namespace

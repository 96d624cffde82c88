/*
 * Persistent service order and the root record of the set. It holds an order number, a creation
 * date, three promised delivery dates, a reopen reason and an assessment key. Six compositions
 * start here, to ATRSOLog, ATRSOHistorical, ATRTicket, ATRSOPhase, ATRSOInventory and
 * ATRSODocument, each flagged 0 and false, and none of them has a property. ATRSODocument,
 * ATRSOHistorical and ATRSOInventory instead reach the order through their own ATRServiceOrder
 * association. The constructor registers the attributes, which are read through the inherited
 * Attributes collection by the names in the nested Attribute class.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRServiceOrder.
	/// </summary>
	[PersistenceInfo("OBID", "ATSVOR", "ValdeTia")]
	[AssociationAttribute("ATRServiceOrder", "ATRSOLog", 0, AggregationType.Composition, false)]
	[AssociationAttribute("ATRServiceOrder", "ATRSOHistorical", 0, AggregationType.Composition, false)]
	[AssociationAttribute("ATRServiceOrder", "ATRTicket", 0, AggregationType.Composition, false)]
	[AssociationAttribute("ATRServiceOrder", "ATRSOPhase", 0, AggregationType.Composition, false)]
	[AssociationAttribute("ATRServiceOrder", "ATRSOInventory", 0, AggregationType.Composition, false)]
	[AssociationAttribute("ATRServiceOrder", "ATRSODocument", 0, AggregationType.Composition, false)]
	[Serializable]
	public class ATRServiceOrder : DocumentEntity
	{
		#region Attributes and Associations

		public static class Attribute
		{
			public const string Assessment_FK = "Assessment_FK"; // type: Guid
			public const string CreateDate = "CreateDate"; // type: DateTime
			public const string OrderServiceNumber = "OrderServiceNumber"; // type: string
			public const string PromiseDelivDateQAInspector = "PromiseDelivDateQAInspector"; // type: DateTime
			public const string PromiseDeliveryDate = "PromiseDeliveryDate"; // type: DateTime
			public const string PromiseDeliveryDateBS = "PromiseDeliveryDateBS"; // type: DateTime
			public const string ReopenMotive = "ReopenMotive"; // type: string
		} // Attribute

		private ATRServiceOrderIsNull m_IsNull;
		public ATRServiceOrderIsNull IsNull { get { return m_IsNull; } }


		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.Assessment_FK, 0, typeof(Guid));
			base.AddAttributeInfo(Attribute.CreateDate, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.OrderServiceNumber, 50, typeof(string));
			base.AddAttributeInfo(Attribute.PromiseDelivDateQAInspector, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.PromiseDeliveryDate, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.PromiseDeliveryDateBS, 0, typeof(DateTime));
			// Only the two strings get non-zero second arguments, 50 for the order number and 500
			// for the reopen reason; the Guid and DateTime attributes get 0.
			base.AddAttributeInfo(Attribute.ReopenMotive, 500, typeof(string));
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRServiceOrder()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ATRServiceOrderIsNull(this.Attributes);
		} // ATRServiceOrder

		#endregion Constructor

		public Guid Assessment_FK
		{
			set { Attributes[Attribute.Assessment_FK].Value = value; }
			// Assessment_FK unboxes to Guid, so check IsNull before reading it on an order that
			// has no assessment key.
			get { return (Guid)Attributes[Attribute.Assessment_FK].Value; }
		}

		public DateTime CreateDate
		{
			set { Attributes[Attribute.CreateDate].Value = value; }
			get { return (DateTime)Attributes[Attribute.CreateDate].Value; }
		}

		public string OrderServiceNumber
		{
			set { Attributes[Attribute.OrderServiceNumber].Value = value; }
			get { return Attributes[Attribute.OrderServiceNumber].Value as string; }
		}

		/// <summary>
		/// The three promise dates are independent attributes; the class never compares them with
		/// each other or with CreateDate.
		/// </summary>
		public DateTime PromiseDelivDateQAInspector
		{
			set { Attributes[Attribute.PromiseDelivDateQAInspector].Value = value; }
			get { return (DateTime)Attributes[Attribute.PromiseDelivDateQAInspector].Value; }
		}

		public DateTime PromiseDeliveryDate
		{
			set { Attributes[Attribute.PromiseDeliveryDate].Value = value; }
			get { return (DateTime)Attributes[Attribute.PromiseDeliveryDate].Value; }
		}

		public DateTime PromiseDeliveryDateBS
		{
			set { Attributes[Attribute.PromiseDeliveryDateBS].Value = value; }
			get { return (DateTime)Attributes[Attribute.PromiseDeliveryDateBS].Value; }
		}

		public string ReopenMotive
		{
			set { Attributes[Attribute.ReopenMotive].Value = value; }
			// ReopenMotive reads as null when unset, whereas the DateTime and Guid getters above
			// throw in the same case.
			get { return Attributes[Attribute.ReopenMotive].Value as string; }
		}


	} // class ATRServiceOrder
} // namespace

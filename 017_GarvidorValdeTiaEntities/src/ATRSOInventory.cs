/*
 * Persistent link that marks one company inventory setting against one service order. It stores no
 * attributes of its own, only its two associations, to ATRServiceOrder and ATRInvByCompany. Both
 * ends are exposed as properties, and the reverse compositions are declared on those two classes
 * without accessors.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRSOInventory.
	/// </summary>
	[PersistenceInfo("OBID", "ATSOIV", "ValdeTia")]
	[AssociationAttribute("ATRServiceOrder", "ATRServiceOrder", 1, AggregationType.Composition, true)]
	[AssociationAttribute("ATRInvByCompany", "ATRInvByCompany", 1, AggregationType.Composition, true)]
	[Serializable]
	public class ATRSOInventory : DocumentEntity
	{
		#region Attributes and Associations

		public static class Association
		{
			public const string ATRServiceOrder = "ATRServiceOrder"; // type: Composition
			public const string ATRInvByCompany = "ATRInvByCompany"; // type: Composition
		} // Association

		private ATRSOInventoryIsNull m_IsNull;
		public ATRSOInventoryIsNull IsNull { get { return m_IsNull; } }


		/// <summary>
		/// Registers nothing, because the record is defined entirely by its two associations.
		/// </summary>
		private void InitialiseAttributes()
		{
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRSOInventory()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ATRSOInventoryIsNull(this.Attributes);
		} // ATRSOInventory

		#endregion Constructor

		public ATRServiceOrder ATRServiceOrder
		{
			set { Associated[Association.ATRServiceOrder].AsList.Replace(value); }
			get { return (ATRServiceOrder)Associated[Association.ATRServiceOrder].AsObject; }
		}

		/// <summary>
		/// Unlike ATRSODocument, this link holds no extra key, so the pair of associated objects is
		/// its only content.
		/// </summary>
		public ATRInvByCompany ATRInvByCompany
		{
			set { Associated[Association.ATRInvByCompany].AsList.Replace(value); }
			get { return (ATRInvByCompany)Associated[Association.ATRInvByCompany].AsObject; }
		}


	} // class ATRSOInventory
} // namespace

using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Recycle Repairer Item Tran
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "RECITR", "Recycler")]
	[Association("EventType", "EventType", 1, AggregationType.Association, true)]
	[Association("INP_ITEM", "INP_ITEM", 1, AggregationType.Association, true)]
	[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Association, true)]
	public class RecyItemTran : DocumentEntity
	{
		#region Instance members

        private RecyItemTranIsNull m_IsNull;
        public RecyItemTranIsNull IsNull
        {
            get { return m_IsNull; }
        }

		private void InitialiseAttributes()
		{
			this.AddAttributeInfo("RequestedBy", 255, typeof(string)); 
			this.AddAttributeInfo("RequestedDate", 0, typeof(DateTime)); 
		}
		#endregion

		#region Public constructors
		/// <summary>
		/// Constructor for the RecyItemTran
		/// </summary>
		public RecyItemTran()
		{
			this.InitialiseAttributes();
            m_IsNull = new RecyItemTranIsNull(Attributes);
		}
		#endregion

		#region Class properties
		/// <summary>
		/// User who processed the transaction
		/// </summary>
		public string RequestedBy
		{
			get { return Attributes["RequestedBy"].Value as string; }
			set { Attributes["RequestedBy"].Value = value; }
		}
		/// <summary>
		/// Date of the processed transaction
		/// </summary>
		public DateTime RequestedDate
		{
			get { return (DateTime)Attributes["RequestedDate"].Value; }
			set { Attributes["RequestedDate"].Value = value; }
		}

		/// <summary>
		/// Association EventType
		/// </summary>
		public EventType EventType
		{
			get { return (EventType)Associated["EventType"].AsObject; }
			set { Associated["EventType"].AsList.Replace(value); }
		}
		/// <summary>
		/// Association INP_ITEM
		/// </summary>
		public INP_ITEM INP_ITEM
		{
			get { return (INP_ITEM)Associated["INP_ITEM"].AsObject; }
			set { Associated["INP_ITEM"].AsList.Replace(value); }
		}
		/// <summary>
		/// Association AeeBusRole
		/// </summary>
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)Associated["AeeBusRole"].AsObject; }
			set { Associated["AeeBusRole"].AsList.Replace(value); }
		}
		#endregion

		#region Class static constants for all attributes
		/// <summary>
		/// Defining the Attributes for the RecyItemTran
		/// </summary>
		public new static class Attribute
		{
			/// <summary>
			/// Attribute RequestedBy
			/// </summary>
			public const string RequestedBy = "RequestedBy";
			/// <summary>
			/// Attribute RequestedDate
			/// </summary>
			public const string RequestedDate = "RequestedDate";
		}
		/// <summary>
		/// Defining the Associations for the RecyItemTran
		/// </summary>
		public new static class Association
		{
			/// <summary>
			/// Association Table EventType
			/// </summary>
			public const string EventType = "EventType";
			/// <summary>
			/// Association Table INP_ITEM
			/// </summary>
			public const string INP_ITEM = "INP_ITEM";
			/// <summary>
			/// Association Table AeeBusRole
			/// </summary>
			public const string AeeBusRole = "AeeBusRole";
		}
		#endregion
	}
}

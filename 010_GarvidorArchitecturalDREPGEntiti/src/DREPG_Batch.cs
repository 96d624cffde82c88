/*
 * Persistent batch entity whose eight values live in the attribute collection inherited from
 * DocumentEntity rather than in fields. The constructor registers each attribute by name and type,
 * then wraps that collection in a DREPG_BatchIsNull helper, and every typed property reads and
 * writes it by the same string key. The class attributes tie the batch to its DREPG_Data items
 * with Exclusive aggregation and to DREPG_Outstanding records with Partial aggregation. The key
 * strings registered here, the Attribute constants, the properties and the IsNull helper must stay
 * identical, since only the text ties them together.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Architectural.DREPGEntities
{
	[PersistenceInfo("OBID", "DRPAUB", "DSL_DREPG")]
	[AssociationAttribute("DREPG_Data", "DREPG_Data", 0, AggregationType.Exclusive, true)]
	[AssociationAttribute("DREPG_Batch", "DREPG_Outstanding", 1, AggregationType.Partial, false)]
	[Serializable] 
	public class DREPG_Batch : DocumentEntity
	{ 
		#region IsNull
		private	DREPG_BatchIsNull	m_IsNull	= null;
		public DREPG_BatchIsNull IsNull
		{
			get{return m_IsNull;}
		}

		#endregion

		#region Private member methods
		/// <summary>
		/// Registers each attribute name with its type; the properties and DREPG_BatchIsNull look
		/// these names up, so renaming or removing an entry here means changing them as well.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("DrepGenericAction",
				0,
				typeof(DrepGenericActionEnum));
			base.AddAttributeInfo("CreatedDateTime",
				0,
				typeof(System.DateTime));
			base.AddAttributeInfo("EndProcessingTime",
				0,
				typeof(System.DateTime));
			base.AddAttributeInfo("ProcessingStatus",
				0,
				typeof(DREPGStatusEnum));
			base.AddAttributeInfo("ProcessorMachine",
				50,
				typeof(string));
			base.AddAttributeInfo("SessionId",
				0,
				typeof(System.Guid));
			base.AddAttributeInfo("StartProcessingTime",
				0,
				typeof(System.DateTime));
			base.AddAttributeInfo("TerminalID",
				20,
				typeof(string));
		}

		#region Constructors
		/// <summary>
		/// The helper keeps the collection it is given and queries it on every call, so IsNull
		/// reflects current values rather than those at construction.
		/// </summary>
		public DREPG_Batch()
		{
			InitialiseAttributes();
			m_IsNull     = new DREPG_BatchIsNull(base.Attributes);			
		}
		#endregion
		#endregion

		#region Public properties

		#region Attibutes
		/// <summary>
		/// Name constants matching the keys registered in InitialiseAttributes, for code that
		/// addresses attributes by name.
		/// </summary>
		public static class Attribute
		{
			public const	string	DrepGenericAction	= "DrepGenericAction";
			public const	string	CreatedDateTime	= "CreatedDateTime";
			public const	string	EndProcessingTime	= "EndProcessingTime";
			public const	string	ProcessingStatus	= "ProcessingStatus";
			public const	string	ProcessorMachine	= "ProcessorMachine";
			public const	string	SessionId	= "SessionId";
			public const	string	StartProcessingTime	= "StartProcessingTime";
			public const	string	TerminalID	= "TerminalID";
		}

		/// <summary>
		/// Value-typed getters unbox the stored object, so reading one while its attribute is null
		/// throws; check IsNull first, as DREPG_BatchDataObject does.
		/// </summary>
		public DrepGenericActionEnum DrepGenericAction
		{
			get{return (DrepGenericActionEnum)base.Attributes["DrepGenericAction"].Value;}			
			set{base.Attributes["DrepGenericAction"].Value = value;}
		}
		public DateTime CreatedDateTime
		{
			get{return (DateTime)base.Attributes["CreatedDateTime"].Value;}			
			set{base.Attributes["CreatedDateTime"].Value = value;}
		}
		public DateTime EndProcessingTime
		{
			get{return (DateTime)base.Attributes["EndProcessingTime"].Value;}			
			set{base.Attributes["EndProcessingTime"].Value = value;}
		}
		public DREPGStatusEnum ProcessingStatus
		{
			get{return (DREPGStatusEnum)base.Attributes["ProcessingStatus"].Value;}			
			set{base.Attributes["ProcessingStatus"].Value = value;}
		}
		/// <summary>
		/// String getters use as, so a null attribute reads as null instead of throwing.
		/// </summary>
		public string ProcessorMachine
		{
			get{return base.Attributes["ProcessorMachine"].Value as string;}			
			set{base.Attributes["ProcessorMachine"].Value = value;}
		}
		public System.Guid SessionId
		{
			get{return (System.Guid)base.Attributes["SessionId"].Value;}			
			set{base.Attributes["SessionId"].Value = value;}
		}
		public DateTime StartProcessingTime
		{
			get{return (DateTime)base.Attributes["StartProcessingTime"].Value;}			
			set{base.Attributes["StartProcessingTime"].Value = value;}
		}
		public string TerminalID
		{
			get{return base.Attributes["TerminalID"].Value as string;}			
			set{base.Attributes["TerminalID"].Value = value;}
		}
		#endregion

		#region Associations
		public static class Association
		{
			public const string DREPG_Data = "DREPG_Data";
		}


		/// <summary>
		/// Casts the list view of the Associated entry for the Exclusive DREPG_Data association
		/// declared on the class.
		/// </summary>
		public EntityList<DREPG_Data> DREPG_Data
		{get {return (EntityList<DREPG_Data>) base.Associated["DREPG_Data"].AsList;}}

		#endregion
		#endregion
	}
}

/*
 * Persistent data-item entity whose seven values sit in the attribute collection inherited from
 * DocumentEntity, each registered by name and type in the constructor and read through typed
 * properties and the DREPG_DataIsNull helper by the same key. Its class attributes link it back to
 * one DREPG_Batch and down to DREPG_Parameter and DREPG_LOG children, both with Exclusive
 * aggregation, and those children are exposed as typed lists. KeyOBID and Parent hold Guids stored
 * as plain attributes, separate from the declared associations.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Architectural.DREPGEntities
{
	[PersistenceInfo("OBID", "DRPADT", "DSL_DREPG")]
	[AssociationAttribute("DREPG_Data", "DREPG_Batch", 1, AggregationType.Exclusive, false)]
	[AssociationAttribute("DREPG_Parameter", "DREPG_Parameter", 0, AggregationType.Exclusive, true)]
	[AssociationAttribute("DREPG_LOG", "DREPG_LOG", 0, AggregationType.Exclusive, true)]
	[Serializable] 
	public class DREPG_Data : DocumentEntity
	{ 
		#region IsNull
		private	DREPG_DataIsNull	m_IsNull	= null;
		public DREPG_DataIsNull IsNull
		{
			get{return m_IsNull;}
		}

		#endregion

		#region Private member methods
		/// <summary>
		/// These names are the keys used by the properties, the Attribute constants and
		/// DREPG_DataIsNull, so all four must change together.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("CreatedDateTime",
				0,
				typeof(System.DateTime));
			base.AddAttributeInfo("DataType",
				0,
				typeof(DrepGenericDataTypeEnum));
			base.AddAttributeInfo("KeyOBID",
				0,
				typeof(System.Guid));
			base.AddAttributeInfo("Parent",
				0,
				typeof(System.Guid));
			base.AddAttributeInfo("Status",
				25,
				typeof(string));
			base.AddAttributeInfo("TerminalID",
				20,
				typeof(string));
			base.AddAttributeInfo("ProcessingStatus",
				0,
				typeof(DREPGStatusEnum));
		}

		#region Constructors
		/// <summary>
		/// The IsNull helper is handed the attribute collection itself, so its answers track later
		/// property writes.
		/// </summary>
		public DREPG_Data()
		{
			InitialiseAttributes();
			m_IsNull     = new DREPG_DataIsNull(base.Attributes);			
		}
		#endregion
		#endregion

		#region Public properties

		#region Attibutes
		public static class Attribute
		{
			public const	string	CreatedDateTime	= "CreatedDateTime";
			public const	string	DataType	= "DataType";
			public const	string	KeyOBID	= "KeyOBID";
			public const	string	Parent	= "Parent";
			public const	string	Status	= "Status";
			public const	string	TerminalID	= "TerminalID";
			public const	string	ProcessingStatus	= "ProcessingStatus";
		}

		public DateTime CreatedDateTime
		{
			get{return (DateTime)base.Attributes["CreatedDateTime"].Value;}			
			set{base.Attributes["CreatedDateTime"].Value = value;}
		}
		/// <summary>
		/// Like the other value-typed getters, this unboxes and throws when the attribute is null;
		/// Status and TerminalID read as null instead.
		/// </summary>
		public DrepGenericDataTypeEnum DataType
		{
			get{return (DrepGenericDataTypeEnum)base.Attributes["DataType"].Value;}			
			set{base.Attributes["DataType"].Value = value;}
		}
		public System.Guid KeyOBID
		{
			get{return (System.Guid)base.Attributes["KeyOBID"].Value;}			
			set{base.Attributes["KeyOBID"].Value = value;}
		}
		public System.Guid Parent
		{
			get{return (System.Guid)base.Attributes["Parent"].Value;}			
			set{base.Attributes["Parent"].Value = value;}
		}
		public string Status
		{
			get{return base.Attributes["Status"].Value as string;}			
			set{base.Attributes["Status"].Value = value;}
		}
		public string TerminalID
		{
			get{return base.Attributes["TerminalID"].Value as string;}			
			set{base.Attributes["TerminalID"].Value = value;}
		}
		public DREPGStatusEnum ProcessingStatus
		{
			get{return (DREPGStatusEnum)base.Attributes["ProcessingStatus"].Value;}			
			set{base.Attributes["ProcessingStatus"].Value = value;}
		}
		#endregion

		#region Associations
		public static class Association
		{
			public const string DREPG_Parameter = "DREPG_Parameter";
			public const string DREPG_LOG = "DREPG_LOG";
		}


		/// <summary>
		/// Both child lists are cast from the Associated entry named in the Association constants,
		/// and that name must match the AssociationAttribute on the class.
		/// </summary>
		public EntityList<DREPG_Parameter> DREPG_Parameter
		{get {return (EntityList<DREPG_Parameter>) base.Associated["DREPG_Parameter"].AsList;}}

		public EntityList<DREPG_LOG> DREPG_LOG
		{get {return (EntityList<DREPG_LOG>) base.Associated["DREPG_LOG"].AsList;}}

		#endregion
		#endregion
	}
}

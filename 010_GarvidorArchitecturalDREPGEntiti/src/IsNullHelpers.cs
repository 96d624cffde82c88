/*
 * Gives each entity a companion object that answers, per attribute, whether the stored value is
 * null, because the entities' value-typed getters throw when unboxing null. The abstract base
 * keeps the entity's attribute collection, and each derived class exposes one bool per attribute
 * that looks the value up by key on every call. The transfer objects' copy constructors rely on
 * these flags to skip unset attributes. DREPGStatusEnum, the status of batches and data items,
 * runs explicitly from New = 0 to InvalidSourceDataKey = 9, and New is what a transfer object
 * holds when the entity's status is unset.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Architectural.DREPGEntities
{
	#region Helper Classes

	#region Entity IsNull Classes
	#region IsNullHelper
	/// <summary>
	/// Marked serializable because each entity holds one in a field and the entities are
	/// serializable; binary serialization fails on a field whose type is not.
	/// </summary>
	[Serializable]
	public abstract class IsNullHelper
	{
		///<summary>
		/// Constructor requiring BaseAttributeCollection reference
		///</summary>
		public IsNullHelper(AttributeHashtable attributes)
		{
			// Derived classes read this collection on every flag query and never cache a result.
			m_Attributes	= attributes;
		}
		
		///<summary>
		/// BaseAttributeCollection reference
		///</summary>
		protected	AttributeHashtable	m_Attributes	;
	}
	#endregion

	#region DREPG_Batch IsNull
	///<summary>
	/// Helper class that indicates when non "value" attributes are null for DREPG_Batch
	///</summary>  
	[Serializable]
	public class DREPG_BatchIsNull : IsNullHelper
	{
		/// <summary>
		/// Each flag is true whenever the stored Value is null, and its key string must match the
		/// one registered in DREPG_Batch.InitialiseAttributes.
		/// </summary>
		public DREPG_BatchIsNull(AttributeHashtable attributes) : base(attributes){}
		public bool DrepGenericAction 
		{ get { return m_Attributes["DrepGenericAction"].Value == null; } } 
		public bool CreatedDateTime 
		{ get { return m_Attributes["CreatedDateTime"].Value == null; } } 
		public bool EndProcessingTime 
		{ get { return m_Attributes["EndProcessingTime"].Value == null; } } 
		public bool ProcessingStatus 
		{ get { return m_Attributes["ProcessingStatus"].Value == null; } } 
		public bool ProcessorMachine 
		{ get { return m_Attributes["ProcessorMachine"].Value == null; } } 
		/// <summary>
		/// SessionId is a Guid, so Guid.Empty counts as set here; only a null stored value makes
		/// this true.
		/// </summary>
		public bool SessionId 
		{ get { return m_Attributes["SessionId"].Value == null; } } 
		public bool StartProcessingTime 
		{ get { return m_Attributes["StartProcessingTime"].Value == null; } } 
		public bool TerminalID 
		{ get { return m_Attributes["TerminalID"].Value == null; } } 
	}
	#endregion

	#region DREPG_Data IsNull
	///<summary>
	/// Helper class that indicates when non "value" attributes are null for DREPG_Data
	///</summary>  
	[Serializable]
	public class DREPG_DataIsNull : IsNullHelper
	{
		/// <summary>
		/// Keys here mirror DREPG_Data.InitialiseAttributes; a renamed attribute must be renamed in
		/// both places or the lookup uses a different key.
		/// </summary>
		public DREPG_DataIsNull(AttributeHashtable attributes) : base(attributes){}
		public bool CreatedDateTime 
		{ get { return m_Attributes["CreatedDateTime"].Value == null; } } 
		public bool DataType 
		{ get { return m_Attributes["DataType"].Value == null; } } 
		/// <summary>
		/// KeyOBID and Parent report unset only on null, never on Guid.Empty.
		/// </summary>
		public bool KeyOBID 
		{ get { return m_Attributes["KeyOBID"].Value == null; } } 
		public bool Parent 
		{ get { return m_Attributes["Parent"].Value == null; } } 
		public bool Status 
		{ get { return m_Attributes["Status"].Value == null; } } 
		public bool TerminalID 
		{ get { return m_Attributes["TerminalID"].Value == null; } } 
		public bool ProcessingStatus 
		{ get { return m_Attributes["ProcessingStatus"].Value == null; } } 
	}
	#endregion

	#region DREPG_LOG IsNull
	///<summary>
	/// Helper class that indicates when non "value" attributes are null for DREPG_LOG
	///</summary>  
	[Serializable]
	public class DREPG_LOGIsNull : IsNullHelper
	{
		/// <summary>
		/// EntryDate guards a value-typed getter; the Details flag is true exactly when
		/// DREPG_LOG.Details returns null.
		/// </summary>
		public DREPG_LOGIsNull(AttributeHashtable attributes) : base(attributes){}
		public bool EntryDate 
		{ get { return m_Attributes["EntryDate"].Value == null; } } 
		public bool Details 
		{ get { return m_Attributes["Details"].Value == null; } } 
	}
	#endregion

	#region DREPG_Outstanding IsNull
	///<summary>
	/// Helper class that indicates when non "value" attributes are null for DREPG_Outstanding
	///</summary>  
	[Serializable]
	public class DREPG_OutstandingIsNull : IsNullHelper
	{
		/// <summary>
		/// Used by DREPG_OutstandingDataObject to skip unset attributes; the flags cover attributes
		/// only, not the DREPG_Batch link.
		/// </summary>
		public DREPG_OutstandingIsNull(AttributeHashtable attributes) : base(attributes){}
		public bool CreatedDateTime 
		{ get { return m_Attributes["CreatedDateTime"].Value == null; } } 
		public bool TerminalID 
		{ get { return m_Attributes["TerminalID"].Value == null; } } 
		public bool DrepGenericAction 
		{ get { return m_Attributes["DrepGenericAction"].Value == null; } } 
	}
	#endregion

	#region DREPG_Parameter IsNull
	///<summary>
	/// Helper class that indicates when non "value" attributes are null for DREPG_Parameter
	///</summary>  
	[Serializable]
	public class DREPG_ParameterIsNull : IsNullHelper
	{
		/// <summary>
		/// For string attributes the flag is true exactly when the matching getter returns null.
		/// </summary>
		public DREPG_ParameterIsNull(AttributeHashtable attributes) : base(attributes){}
		public bool Key 
		{ get { return m_Attributes["Key"].Value == null; } } 
		public bool Value 
		{ get { return m_Attributes["Value"].Value == null; } } 
		public bool ValueLarge 
		{ get { return m_Attributes["ValueLarge"].Value == null; } } 
	}
	#endregion

	#region DREPG_Processing IsNull
	///<summary>
	/// Helper class that indicates when non "value" attributes are null for DREPG_Processing
	///</summary>  
	[Serializable]
	public class DREPG_ProcessingIsNull : IsNullHelper
	{
		/// <summary>
		/// Keys mirror DREPG_Processing.InitialiseAttributes, and DREPG_ProcessingDataObject relies
		/// on both flags to skip unset values.
		/// </summary>
		public DREPG_ProcessingIsNull(AttributeHashtable attributes) : base(attributes){}
		/// <summary>
		/// An unset DrepGenericAction would throw when read from the entity; this flag lets callers
		/// check first.
		/// </summary>
		public bool DrepGenericAction 
		{ get { return m_Attributes["DrepGenericAction"].Value == null; } } 
		public bool TerminalID 
		{ get { return m_Attributes["TerminalID"].Value == null; } } 
	}
	#endregion

	#endregion
	#endregion

	#region Enums
	#region DREPGStatusEnum
	///<summary>
	///Enum for Attribute DREPG_Batch.ProcessingStatus
	///Enum for Attribute DREPG_Data.ProcessingStatus
	///</summary>
	[Serializable]
	public enum DREPGStatusEnum
	{
		///<summary>
		///Enum value for DREPG_Batch.ProcessingStatus
		///Enum value for DREPG_Data.ProcessingStatus
		///</summary>
		New=0,
		///<summary>
		///Enum value for DREPG_Batch.ProcessingStatus
		///Enum value for DREPG_Data.ProcessingStatus
		///</summary>
		Processing=1,
		///<summary>
		///Enum value for DREPG_Batch.ProcessingStatus
		///Enum value for DREPG_Data.ProcessingStatus
		///</summary>
		Complete=2,
		///<summary>
		///Enum value for DREPG_Batch.ProcessingStatus
		///Enum value for DREPG_Data.ProcessingStatus
		///</summary>
		Error=3,
		///<summary>
		///Enum value for DREPG_Batch.ProcessingStatus
		///Enum value for DREPG_Data.ProcessingStatus
		///</summary>
		Pending=4,
		///<summary>
		///Enum value for DREPG_Batch.ProcessingStatus
		///Enum value for DREPG_Data.ProcessingStatus
		///</summary>
		PreprocessingFailed=5,
		///<summary>
		///Enum value for DREPG_Batch.ProcessingStatus
		///Enum value for DREPG_Data.ProcessingStatus
		///</summary>
		DataTypeIgnored=6,
		///<summary>
		///Enum value for DREPG_Batch.ProcessingStatus
		///Enum value for DREPG_Data.ProcessingStatus
		///</summary>
		SomeRecipientsFailed=7,
		///<summary>
		///Enum value for DREPG_Batch.ProcessingStatus
		///Enum value for DREPG_Data.ProcessingStatus
		///</summary>
		InvalidRecipientAddress=8,
		///<summary>
		///Enum value for DREPG_Batch.ProcessingStatus
		///Enum value for DREPG_Data.ProcessingStatus
		///</summary>
		InvalidSourceDataKey=9,
	}
	#endregion
	#endregion
}

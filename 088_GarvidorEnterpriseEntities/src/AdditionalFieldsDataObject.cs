/*
 * Carries one AdditionalFields record as a plain serializable object. The copy constructor reads
 * the record's values in, the properties allow reading or editing them, and CopyBack writes them
 * into another record. A value is taken only when the record's IsNull flag for it is false.
 * Otherwise the field keeps its default: null for text, and 0 for Code and SequenceNumber. The
 * parameterless constructor leaves every field at its default.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object for AdditionalFields
	/// </summary>
	[Serializable]
	public class AdditionalFieldsDataObject
	{
		#region Constructor
		/// <summary>
		/// Reads members of copyFrom without a check, so a null copyFrom throws
		/// NullReferenceException before any field is set.
		/// </summary>
		public AdditionalFieldsDataObject(AdditionalFields copyFrom)
		{
			// The identifier is copied with no IsNull check, unlike every other value.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.ControlType) m_ControlType = copyFrom.ControlType;
			if (!copyFrom.IsNull.DataValue) m_DataValue = copyFrom.DataValue;
			if (!copyFrom.IsNull.FieldDataType) m_FieldDataType = copyFrom.FieldDataType;
			if (!copyFrom.IsNull.FieldName) m_FieldName = copyFrom.FieldName;
			if (!copyFrom.IsNull.LabelText) m_LabelText = copyFrom.LabelText;
			if (!copyFrom.IsNull.MetaData) m_MetaData = copyFrom.MetaData;
			if (!copyFrom.IsNull.SequenceNumber) m_SequenceNumber = copyFrom.SequenceNumber;
		}

		public AdditionalFieldsDataObject()
		{ }
		#endregion

		#region CopyBack
		/// <summary>
		/// Writes every field, skipped ones included, so a value that was null in the source
		/// arrives as its default; for example, a null SequenceNumber in the source is assigned
		/// here as 0.
		/// </summary>
		public void CopyBack(AdditionalFields copyTo)
		{
			// The identifier goes to copyTo.OID.OBID, not to the OBID property the constructor
			// reads from.
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.ControlType = m_ControlType;
			copyTo.DataValue = m_DataValue;
			copyTo.FieldDataType = m_FieldDataType;
			copyTo.FieldName = m_FieldName;
			copyTo.LabelText = m_LabelText;
			copyTo.MetaData = m_MetaData;
			copyTo.SequenceNumber = m_SequenceNumber;
		}
		#endregion
      
		#region OBID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Attributes
		private int m_Code;
		public int Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		private string m_ControlType;
		public string ControlType
		{
			get { return m_ControlType; }
			set { m_ControlType = value; }
		}

		private string m_DataValue;
		public string DataValue
		{
			get { return m_DataValue; }
			set { m_DataValue = value; }
		}

		private string m_FieldDataType;
		public string FieldDataType
		{
			get { return m_FieldDataType; }
			set { m_FieldDataType = value; }
		}

		private string m_FieldName;
		public string FieldName
		{
			get { return m_FieldName; }
			set { m_FieldName = value; }
		}

		private string m_LabelText;
		public string LabelText
		{
			get { return m_LabelText; }
			set { m_LabelText = value; }
		}

		private string m_MetaData;
		public string MetaData
		{
			get { return m_MetaData; }
			set { m_MetaData = value; }
		}

		private int m_SequenceNumber;
		public int SequenceNumber
		{
			get { return m_SequenceNumber; }
			set { m_SequenceNumber = value; }
		}
		#endregion
	}
}

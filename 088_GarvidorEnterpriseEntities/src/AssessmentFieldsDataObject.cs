/*
 * Carries one stored form field record across a serialization boundary and back. The constructor
 * takes a snapshot of the record's identifier and of each field whose IsNull flag is clear.
 * CopyBack later writes the identifier and every held value onto a record of the same kind. The
 * two steps share only the private fields, so any values changed through the properties between
 * them are what CopyBack writes.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common;
	using Garvidor.Common.BaseEntities;
	[Serializable]
	public class AssessmentFieldsDataObject
	{
		public Guid OBID
		{
			get { return m_OBID;}
			set {m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// copyFrom must not be null, since its OBID is read first. A field flagged null is skipped
		/// and keeps its default, so a null Code arrives here as 0 and a null LabelText as null.
		/// </summary>
		public AssessmentFieldsDataObject(AssessmentFields copyFrom)
		{
			m_OBID = ((Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if(!copyFrom.IsNull.ControlType) m_ControlType = copyFrom.ControlType;
			if(!copyFrom.IsNull.DataValue) m_DataValue = copyFrom.DataValue;
			if(!copyFrom.IsNull.FieldDataType) m_FieldDataType = copyFrom.FieldDataType;
			if(!copyFrom.IsNull.FieldName) m_FieldName = copyFrom.FieldName;
			if(!copyFrom.IsNull.LabelText) m_LabelText = copyFrom.LabelText;
			if(!copyFrom.IsNull.MetaData) m_MetaData = copyFrom.MetaData;
			if(!copyFrom.IsNull.SequenceNumber) m_SequenceNumber = copyFrom.SequenceNumber;
		}
		public AssessmentFieldsDataObject()
		{
		}
		/// <summary>
		/// Every field is assigned without any flag check, so a field that was null on the source
		/// comes back as its default: a skipped SequenceNumber is written as 0 rather than left
		/// unset.
		/// </summary>
		public void CopyBack(AssessmentFields copyTo)
		{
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
		private int m_Code;
		public int Code
		{
			set
			{					
				m_Code = value;
			}
			get
			{
				return m_Code;
			}
		}
		private string m_ControlType;
		public string ControlType 
		{
			set
			{					
				m_ControlType = value;
			}
			get
			{
				return m_ControlType;
			}
		}
		private string m_DataValue;
		public string DataValue 
		{
			set
			{					
				m_DataValue = value;
			}
			get
			{
				return m_DataValue;
			}
		}
		private string m_FieldDataType;
		public string FieldDataType 
		{
			set
			{					
				m_FieldDataType = value;
			}
			get
			{
				return m_FieldDataType;
			}
		}
		private string m_FieldName;
		public string FieldName 
		{
			set
			{					
				m_FieldName = value;
			}
			get
			{
				return m_FieldName;
			}
		}
		private string m_LabelText;
		public string LabelText 
		{
			set
			{					
				m_LabelText = value;
			}
			get
			{
				return m_LabelText;
			}
		}
		private string m_MetaData;
		public string MetaData 
		{
			set
			{					
				m_MetaData = value;
			}
			get
			{
				return m_MetaData;
			}
		}
		private int m_SequenceNumber;
		public int SequenceNumber
		{
			set
			{					
				m_SequenceNumber = value;
			}
			get
			{
				return m_SequenceNumber;
			}
		}
	}
}

/*
 * Carries a PreAssessmentFields' values across a web service boundary, following the same pattern
 * as the PreAssessment data object. The copying constructor takes the identifier always and each
 * other value only when its IsNull flag is false. CopyBack writes every field back
 * unconditionally, through the target's OID for the identifier.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region PreAssessmentFields DataObject
	/// <summary>Object that supports transportation of PreAssessmentFields data via WebService</summary>
	[Serializable()]
	public class PreAssessmentFieldsDataObject
	{
		/// <summary>Only for WebService deserialization use</summary>
		public PreAssessmentFieldsDataObject()
		{}

		/// <summary>Initialize DataObject with BusinessObject</summary>
		public PreAssessmentFieldsDataObject(PreAssessmentFields copyFrom)
		{
			// A null copyFrom throws NullReferenceException here. Skipped values keep their
			// defaults: 0 for PCode and PSequenceNumber, null for the strings.
			this.m_OBID = copyFrom.OBID;			
			if(!copyFrom.IsNull.PCode) m_PCode = copyFrom.PCode;
			if(!copyFrom.IsNull.PControlType) m_PControlType = copyFrom.PControlType;
			if(!copyFrom.IsNull.PDataValue) m_PDataValue = copyFrom.PDataValue;
			if(!copyFrom.IsNull.PFieldDataType) m_PFieldDataType = copyFrom.PFieldDataType;
			if(!copyFrom.IsNull.PFieldName) m_PFieldName = copyFrom.PFieldName;
			if(!copyFrom.IsNull.PLabelText) m_PLabelText = copyFrom.PLabelText;
			if(!copyFrom.IsNull.PMetaData) m_PMetaData = copyFrom.PMetaData;
			if(!copyFrom.IsNull.PSequenceNumber) m_PSequenceNumber = copyFrom.PSequenceNumber;
			
		}

		/// <summary>Copy DataObject back to BusinessObject</summary>
		public void CopyBack(PreAssessmentFields copyTo)
		{
			// No IsNull flag is consulted here, so a value skipped at construction arrives on
			// copyTo as its default, for example PCode 0.
			copyTo.OID.OBID = m_OBID;
			copyTo.PCode = m_PCode;
			copyTo.PControlType = m_PControlType;
			copyTo.PDataValue = m_PDataValue;
			copyTo.PFieldDataType = m_PFieldDataType;
			copyTo.PFieldName = m_PFieldName;
			copyTo.PLabelText = m_PLabelText;
			copyTo.PMetaData = m_PMetaData;
			copyTo.PSequenceNumber = m_PSequenceNumber;
		}

		private Guid m_OBID = Guid.Empty;
		/// <summary>OBID</summary>
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private System.Int32			m_PCode;
		public System.Int32			PCode 
		{
			get { return m_PCode; }
			set { m_PCode = value; }
		}
		private System.String			m_PControlType;
		public System.String			PControlType 
		{
			get { return m_PControlType; }
			set { m_PControlType = value; }
		}
		private System.String			m_PDataValue;
		public System.String			PDataValue 
		{
			get { return m_PDataValue; }
			set { m_PDataValue = value; }
		}
		private System.String			m_PFieldDataType;
		public System.String			PFieldDataType 
		{
			get { return m_PFieldDataType; }
			set { m_PFieldDataType = value; }
		}
		private System.String			m_PFieldName;
		public System.String			PFieldName 
		{
			get { return m_PFieldName; }
			set { m_PFieldName = value; }
		}
		private System.String			m_PLabelText;
		public System.String			PLabelText 
		{
			get { return m_PLabelText; }
			set { m_PLabelText = value; }
		}
		private System.String			m_PMetaData;
		public System.String			PMetaData 
		{
			get { return m_PMetaData; }
			set { m_PMetaData = value; }
		}
		/// <summary>
		/// As with PCode, a null sequence number and a real 0 look the same once copied into this
		/// object.
		/// </summary>
		private System.Int32			m_PSequenceNumber;
		public System.Int32			PSequenceNumber 
		{
			get { return m_PSequenceNumber; }
			set { m_PSequenceNumber = value; }
		}
		
	}
	#endregion
}

/*
 * Holds a serializable copy of a PresetRate entity's identifier, applicability and creation dates,
 * description and manufacturer code. Values come in through the copying constructor, which skips
 * any the entity flags as null. They go back out through CopyBack, which writes them all.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	[Serializable()]
	public class PresetRateDataObject
	{
		public PresetRateDataObject (PresetRate copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A null date leaves the field at DateTime.MinValue, and CopyBack then writes
			// DateTime.MinValue instead of a null.
			if (! copyFrom.IsNull.ApplicableFromDate) m_ApplicableFromDate = copyFrom.ApplicableFromDate;
			if (! copyFrom.IsNull.CreatedDate) m_CreatedDate = copyFrom.CreatedDate;
			if (! copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (! copyFrom.IsNull.ManufCode) m_ManufCode = copyFrom.ManufCode;
		}
		public PresetRateDataObject ()
		{
		}
		
		public void CopyBack (PresetRate copyTo)
		{
			// copyTo must not be null, because its OID is written before any other value.
			copyTo.OID.OBID = m_OBID;
			copyTo.ApplicableFromDate = m_ApplicableFromDate;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.Description = m_Description;
			copyTo.ManufCode = m_ManufCode;
		}
		                
		public System.Guid OBID 
		{
			get { return m_OBID; }
			set { 
				m_OBID = value; 
			}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		
		System.DateTime m_ApplicableFromDate;
        
		System.DateTime m_CreatedDate;
        
		string m_Description;
        
		string m_ManufCode;

		public System.DateTime ApplicableFromDate 
		{
			get { return m_ApplicableFromDate; }
			set {  
				m_ApplicableFromDate = value; 
			}
		}
		public System.DateTime CreatedDate 
		{
			get { return m_CreatedDate; }
			set {  
				m_CreatedDate = value; 
			}
		}
		public string Description 
		{
			get { return m_Description; }
			set {  
				m_Description = value; 
			}
		}
		public string ManufCode 
		{
			get { return m_ManufCode; }
			set {  
				m_ManufCode = value; 
			}
		}
		
	}
}

/*
 * Holds a serializable copy of a RateDefinition entity: its identifier, applicability and creation
 * dates, active flag, name, notes, and two enum-typed classifications. The copying constructor
 * skips any value the entity flags as null. CopyBack assigns all eight values to the target
 * whatever they hold.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	[Serializable()]
	public class RateDefinitionDataObject
	{
		public RateDefinitionDataObject (RateDefinition copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (! copyFrom.IsNull.ApplicableFromDate) m_ApplicableFromDate = copyFrom.ApplicableFromDate;
			if (! copyFrom.IsNull.CreatedDate) m_CreatedDate = copyFrom.CreatedDate;
			// A null IsActive leaves m_IsActive false, so after CopyBack the target's IsActive is
			// false.
			if (! copyFrom.IsNull.IsActive) m_IsActive = copyFrom.IsActive;
			if (! copyFrom.IsNull.Name) m_Name = copyFrom.Name;
			if (! copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
			// Enum fields that are never set hold the enum's zero value, which need not be a named
			// member of RateAssocTypeEnum or RepairerTypeEnum.
			if (! copyFrom.IsNull.RateAssocType) m_RateAssocType = copyFrom.RateAssocType;
			if (! copyFrom.IsNull.RepairerType) m_RepairerType = copyFrom.RepairerType;
		}
		public RateDefinitionDataObject ()
		{
		}
		
		/// <summary>
		/// copyTo must not be null, because its OID is written before any other value. Nothing here
		/// checks that ApplicableFromDate and CreatedDate are in any order.
		/// </summary>
		public void CopyBack (RateDefinition copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ApplicableFromDate = m_ApplicableFromDate;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.IsActive = m_IsActive;
			copyTo.Name = m_Name;
			copyTo.Notes = m_Notes;
			copyTo.RateAssocType = m_RateAssocType;
			copyTo.RepairerType = m_RepairerType;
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
        
		bool m_IsActive;
        
		string m_Name;
        
		string m_Notes;
        
		RateAssocTypeEnum m_RateAssocType;
        
		RepairerTypeEnum m_RepairerType;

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
		public bool IsActive 
		{
			get { return m_IsActive; }
			set {  
				m_IsActive = value; 
			}
		}
		public string Name 
		{
			get { return m_Name; }
			set {  
				m_Name = value; 
			}
		}
		public string Notes 
		{
			get { return m_Notes; }
			set {  
				m_Notes = value; 
			}
		}
		public RateAssocTypeEnum RateAssocType 
		{
			get { return m_RateAssocType; }
			set {  
				m_RateAssocType = value; 
			}
		}
		public RepairerTypeEnum RepairerType 
		{
			get { return m_RepairerType; }
			set {  
				m_RepairerType = value; 
			}
		}
		
	}
}

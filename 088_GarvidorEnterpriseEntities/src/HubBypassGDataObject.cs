/*
 * Carries a serializable copy of a HubBypassG entry between layers: an assessment number, a text
 * Data value, an entry date, an entry type and an originator. The copying constructor takes the id
 * unconditionally and each other field only when the source does not flag it null. CopyBack writes
 * every field back, so skipped fields return as their defaults.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;
using Garvidor.Common.Abstracts;
using Garvidor.Common.Abstracts.Exceptions;
using Garvidor.Common.BaseEntities.Bapi;
using Garvidor.Common.ExceptionHandling;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.Interfaces;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Object for transferring data from and to business/data layer.
	/// User can extend(add/edit/remove) any logic
	/// in this class. 
	/// The class is open for modification.
	/// </summary>
	[Serializable()]
	public class HubBypassGDataObject
	{
    	/// <summary>
    	/// Constructor that copies data from internal object
    	/// </summary>
		public HubBypassGDataObject(HubBypassG copyFrom)
		{
        	// Read with no null check, so a null copyFrom throws NullReferenceException before any
        	// field is copied.
        	m_OBID = copyFrom.OBID;

    		if (!copyFrom.IsNull.AssessmentNumber)
    			m_AssessmentNumber = copyFrom.AssessmentNumber;
		
    		if (!copyFrom.IsNull.Data)
    			m_Data = copyFrom.Data;
		
    		if (!copyFrom.IsNull.EntryDate)
    			m_EntryDate = copyFrom.EntryDate;
		
    		// If EntryType is null, the field keeps the enum's zero value, and CopyBack later
    		// writes that value as if it had been stored.
    		if (!copyFrom.IsNull.EntryType)
    			m_EntryType = copyFrom.EntryType;
		
    		if (!copyFrom.IsNull.Originator)
    			m_Originator = copyFrom.Originator;
		
		}

    	/// <summary>
    	/// Empty constructor, use this to construct object and set properties manually
    	/// </summary>
		public HubBypassGDataObject()
		{
		}

    	/// <summary>
    	/// Copies data back to internal data object.
    	/// </summary>
    	public void CopyBack(HubBypassG copyTo)
    	{
    		// The id goes into the target's OID rather than a direct OBID property. The fields
    		// that follow have no IsNull check, so a null Originator stays null and a null
    		// EntryDate becomes DateTime.MinValue.
    		copyTo.OID.OBID = m_OBID;

    		copyTo.AssessmentNumber = m_AssessmentNumber;
    		copyTo.Data = m_Data;
    		copyTo.EntryDate = m_EntryDate;
    		copyTo.EntryType = m_EntryType;
    		copyTo.Originator = m_Originator;

    	}

    	/// <summary>
		/// OBID
		///</summary>
		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get 
        	{
				return m_OBID;
            }
            set
            {
                m_OBID = value;
            }
		}         
        
		
		private string m_AssessmentNumber;
		public string AssessmentNumber
		{
			get { return m_AssessmentNumber; }
			set { m_AssessmentNumber = value; }
		} 
		
		/// <summary>
		/// Data is held as an opaque string; nothing here parses or checks it.
		/// </summary>
		private string m_Data;
		public string Data
		{
			get { return m_Data; }
			set { m_Data = value; }
		} 
		
		private System.DateTime m_EntryDate;
		public System.DateTime EntryDate
		{
			get { return m_EntryDate; }
			set { m_EntryDate = value; }
		} 
		
		private HubBypassGTypeEnum m_EntryType;
		public HubBypassGTypeEnum EntryType
		{
			get { return m_EntryType; }
			set { m_EntryType = value; }
		} 
		
		private string m_Originator;
		public string Originator
		{
			get { return m_Originator; }
			set { m_Originator = value; }
		} 
		
	}
}

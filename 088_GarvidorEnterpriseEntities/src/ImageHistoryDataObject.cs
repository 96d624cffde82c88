/*
 * Carries a serializable image history entry: a comment, an event type and an update date. The
 * constructor copies the id and each non-null field from an ImageHistory. CopyBack assigns all of
 * them back, so skipped fields return as their defaults.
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
	public class ImageHistoryDataObject
	{
    	/// <summary>
    	/// Constructor that copies data from internal object
    	/// </summary>
		public ImageHistoryDataObject(ImageHistory copyFrom)
		{
        	m_OBID = copyFrom.OBID;

    		if (!copyFrom.IsNull.Comments)
    			m_Comments = copyFrom.Comments;
		
    		// If EventType is null, the field keeps the zero value of AeeEventTypeEnum and is
    		// written back as that.
    		if (!copyFrom.IsNull.EventType)
    			m_EventType = copyFrom.EventType;
		
    		// A null UpdatedDate leaves DateTime.MinValue; the field is not set to the current
    		// time here.
    		if (!copyFrom.IsNull.UpdatedDate)
    			m_UpdatedDate = copyFrom.UpdatedDate;
		
		}

    	/// <summary>
    	/// Empty constructor, use this to construct object and set properties manually
    	/// </summary>
		public ImageHistoryDataObject()
		{
		}

    	/// <summary>
    	/// Copies data back to internal data object.
    	/// </summary>
    	public void CopyBack(ImageHistory copyTo)
    	{
    		copyTo.OID.OBID = m_OBID;

    		// Assigned with no IsNull check. An entry built from a record with null Comments
    		// writes Comments back as null, and UpdatedDate is written with no time-zone change.
    		copyTo.Comments = m_Comments;
    		copyTo.EventType = m_EventType;
    		copyTo.UpdatedDate = m_UpdatedDate;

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
        
		
		private string m_Comments;
		public string Comments
		{
			get { return m_Comments; }
			set { m_Comments = value; }
		} 
		
		private AeeEventTypeEnum m_EventType;
		public AeeEventTypeEnum EventType
		{
			get { return m_EventType; }
			set { m_EventType = value; }
		} 
		
		private System.DateTime m_UpdatedDate;
		public System.DateTime UpdatedDate
		{
			get { return m_UpdatedDate; }
			set { m_UpdatedDate = value; }
		} 
		
	}
}

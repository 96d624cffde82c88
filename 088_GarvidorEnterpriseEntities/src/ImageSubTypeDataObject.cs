/*
 * Carries a serializable image subtype, an int code with a description, between layers. The
 * constructor copies the id and each non-null field from an ImageSubType. CopyBack assigns all of
 * them to a target ImageSubType, so a skipped code returns as 0.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using System.ComponentModel;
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
	public class ImageSubTypeDataObject
	{
    	/// <summary>
    	/// Constructor that copies data from internal object
    	/// </summary>
		public ImageSubTypeDataObject(ImageSubType copyFrom)
		{
        	m_OBID = copyFrom.OBID;

    		// A null Code leaves 0, which CopyBack then writes as though it were a real code.
    		if (!copyFrom.IsNull.Code)
    			m_Code = copyFrom.Code;
		
    		if (!copyFrom.IsNull.Description)
    			m_Description = copyFrom.Description;
		
		}

    	/// <summary>
    	/// Empty constructor, use this to construct object and set properties manually
    	/// </summary>
		public ImageSubTypeDataObject()
		{
		}

    	/// <summary>
    	/// Copies data back to internal data object.
    	/// </summary>
    	public void CopyBack(ImageSubType copyTo)
    	{
    		// The id goes through the target's OID. A null copyTo throws NullReferenceException
    		// before any field is set.
    		copyTo.OID.OBID = m_OBID;

    		copyTo.Code = m_Code;
    		copyTo.Description = m_Description;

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
        
		
		/// <summary>
		/// No range or uniqueness check is made on the code.
		/// </summary>
		private int m_Code;
		public int Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		} 
		
		private string m_Description;
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		} 
		
	}
}

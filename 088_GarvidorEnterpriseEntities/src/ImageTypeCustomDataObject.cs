/*
 * Carries a serializable custom image type, an int code and a description, between layers. The
 * constructor copies the id and the fields the ImageTypeCustom source does not flag as null.
 * CopyBack assigns the id and both fields to a target, writing defaults for anything skipped.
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
	public class ImageTypeCustomDataObject
	{
    	/// <summary>
    	/// Constructor that copies data from internal object
    	/// </summary>
		public ImageTypeCustomDataObject(ImageTypeCustom copyFrom)
		{
        	m_OBID = copyFrom.OBID;

    		// Code and Description are tested separately. A record with Code null and Description
    		// set gives Code 0 and the description as stored.
    		if (!copyFrom.IsNull.Code)
    			m_Code = copyFrom.Code;
		
    		if (!copyFrom.IsNull.Description)
    			m_Description = copyFrom.Description;
		
		}

    	/// <summary>
    	/// Empty constructor, use this to construct object and set properties manually
    	/// </summary>
		public ImageTypeCustomDataObject()
		{
		}

    	/// <summary>
    	/// Copies data back to internal data object.
    	/// </summary>
    	public void CopyBack(ImageTypeCustom copyTo)
    	{
    		// Written with no IsNull check, so a null description returns as null and a null code
    		// as 0.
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
		/// Any int is accepted; nothing here checks that a code is known or unique.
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

/*
 * Carries a serializable pair of flags, active and default, for an image type-subtype entry,
 * together with its id. The constructor copies each flag only when it is not null. CopyBack writes
 * both flags back into an ImageTypeSubtype.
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
	public class ImageTypeSubtypeDataObject
	{
    	/// <summary>
    	/// Constructor that copies data from internal object
    	/// </summary>
		public ImageTypeSubtypeDataObject(ImageTypeSubtype copyFrom)
		{
        	m_OBID = copyFrom.OBID;

    		// A null flag leaves false, so an entry with unknown IsActive reads as inactive and is
    		// written back as inactive.
    		if (!copyFrom.IsNull.IsActive)
    			m_IsActive = copyFrom.IsActive;
		
    		if (!copyFrom.IsNull.IsDefault)
    			m_IsDefault = copyFrom.IsDefault;
		
		}

    	/// <summary>
    	/// Empty constructor, use this to construct object and set properties manually
    	/// </summary>
		public ImageTypeSubtypeDataObject()
		{
		}

    	/// <summary>
    	/// Copies data back to internal data object.
    	/// </summary>
    	public void CopyBack(ImageTypeSubtype copyTo)
    	{
    		copyTo.OID.OBID = m_OBID;

    		// The two flags are independent here, and nothing stops IsDefault from being true
    		// while IsActive is false.
    		copyTo.IsActive = m_IsActive;
    		copyTo.IsDefault = m_IsDefault;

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
        
		
		private bool m_IsActive;
		public bool IsActive
		{
			get { return m_IsActive; }
			set { m_IsActive = value; }
		} 
		
		private bool m_IsDefault;
		public bool IsDefault
		{
			get { return m_IsDefault; }
			set { m_IsDefault = value; }
		} 
		
	}
}

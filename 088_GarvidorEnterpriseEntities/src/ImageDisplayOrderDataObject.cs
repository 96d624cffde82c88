/*
 * Carries a serializable display order entry between layers, pairing an int position with the OBID
 * of an image header. The constructor copies the id, and each of the two fields when it is not
 * null. CopyBack writes all three back into an ImageDisplayOrder, defaults included.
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
	public class ImageDisplayOrderDataObject
	{
    	/// <summary>
    	/// Constructor that copies data from internal object
    	/// </summary>
		public ImageDisplayOrderDataObject(ImageDisplayOrder copyFrom)
		{
        	m_OBID = copyFrom.OBID;

    		if (!copyFrom.IsNull.DisplayOrder)
    			m_DisplayOrder = copyFrom.DisplayOrder;
		
    		// A null ImageHeaderOBID leaves Guid.Empty, which CopyBack then writes back as the
    		// header id.
    		if (!copyFrom.IsNull.ImageHeaderOBID)
    			m_ImageHeaderOBID = copyFrom.ImageHeaderOBID;
		
		}

    	/// <summary>
    	/// Empty constructor, use this to construct object and set properties manually
    	/// </summary>
		public ImageDisplayOrderDataObject()
		{
		}

    	/// <summary>
    	/// Copies data back to internal data object.
    	/// </summary>
    	public void CopyBack(ImageDisplayOrder copyTo)
    	{
    		copyTo.OID.OBID = m_OBID;

    		// A null source DisplayOrder comes back as 0. Nothing here checks that positions are
    		// unique or within a range.
    		copyTo.DisplayOrder = m_DisplayOrder;
    		copyTo.ImageHeaderOBID = m_ImageHeaderOBID;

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
		/// Any int is accepted, negative values included.
		/// </summary>
		private int m_DisplayOrder;
		public int DisplayOrder
		{
			get { return m_DisplayOrder; }
			set { m_DisplayOrder = value; }
		} 
		
		private System.Guid m_ImageHeaderOBID;
		public System.Guid ImageHeaderOBID
		{
			get { return m_ImageHeaderOBID; }
			set { m_ImageHeaderOBID = value; }
		} 
		
	}
}

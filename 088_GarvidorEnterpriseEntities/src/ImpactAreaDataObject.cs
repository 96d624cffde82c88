/*
 * Carries a serializable impact area, a single ImpactAreaEnum value with its id, between layers.
 * The constructor copies the area when it is not null, and CopyBack writes the id and the area
 * back into an ImpactArea.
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
	public class ImpactAreaDataObject
	{
    	/// <summary>
    	/// Constructor that copies data from internal object
    	/// </summary>
		public ImpactAreaDataObject(ImpactArea copyFrom)
		{
        	m_OBID = copyFrom.OBID;

    		// A null Area leaves the enum's zero value, which later cannot be told apart from a
    		// stored zero.
    		if (!copyFrom.IsNull.Area)
    			m_Area = copyFrom.Area;
		
		}

    	/// <summary>
    	/// Empty constructor, use this to construct object and set properties manually
    	/// </summary>
		public ImpactAreaDataObject()
		{
		}

    	/// <summary>
    	/// Copies data back to internal data object.
    	/// </summary>
    	public void CopyBack(ImpactArea copyTo)
    	{
    		// The id is written through the target's OID, so a null copyTo throws
    		// NullReferenceException.
    		copyTo.OID.OBID = m_OBID;

    		copyTo.Area = m_Area;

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
		/// Any value of the enum's underlying type can be stored, whether it names a defined member
		/// or not; there is no check.
		/// </summary>
		private ImpactAreaEnum m_Area;
		public ImpactAreaEnum Area
		{
			get { return m_Area; }
			set { m_Area = value; }
		} 
		
	}
}

/*
 * Carries a serializable impact direction between layers: a source area and a destination area,
 * both ImpactAreaEnum. The constructor copies each end only when the source does not flag it null.
 * CopyBack writes both ends back into an ImpactDirection, together with the id.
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
	public class ImpactDirectionDataObject
	{
    	/// <summary>
    	/// Constructor that copies data from internal object
    	/// </summary>
		public ImpactDirectionDataObject(ImpactDirection copyFrom)
		{
        	m_OBID = copyFrom.OBID;

    		// Destination and Source are checked separately. For example, a record with Source set
    		// and Destination null keeps Destination at the enum's zero value.
    		if (!copyFrom.IsNull.Destination)
    			m_Destination = copyFrom.Destination;
		
    		if (!copyFrom.IsNull.Source)
    			m_Source = copyFrom.Source;
		
		}

    	/// <summary>
    	/// Empty constructor, use this to construct object and set properties manually
    	/// </summary>
		public ImpactDirectionDataObject()
		{
		}

    	/// <summary>
    	/// Copies data back to internal data object.
    	/// </summary>
    	public void CopyBack(ImpactDirection copyTo)
    	{
    		copyTo.OID.OBID = m_OBID;

    		// Both ends are written with no check, and nothing requires Source and Destination to
    		// differ.
    		copyTo.Destination = m_Destination;
    		copyTo.Source = m_Source;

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
        
		
		private ImpactAreaEnum m_Destination;
		public ImpactAreaEnum Destination
		{
			get { return m_Destination; }
			set { m_Destination = value; }
		} 
		
		private ImpactAreaEnum m_Source;
		public ImpactAreaEnum Source
		{
			get { return m_Source; }
			set { m_Source = value; }
		} 
		
	}
}

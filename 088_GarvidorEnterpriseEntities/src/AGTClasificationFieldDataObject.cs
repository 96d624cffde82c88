/*
 * Carries only the identifier of an AGTClasificationField. The constructor reads copyFrom.OBID,
 * and CopyBack writes it to copyTo.OID.OBID, leaving everything else on the entity untouched.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Caching;

namespace Garvidor.Enterprise.Entities
{
#region DataObject 

	//******************************************************************************
	// CLASS:		AGTClasificationFieldDataObject
	//******************************************************************************

	[Serializable()]
	public class AGTClasificationFieldDataObject 
	{
	

		public AGTClasificationFieldDataObject(AGTClasificationField copyFrom)
		{
			m_OBID = copyFrom.OBID;  
      
		}
    
		public AGTClasificationFieldDataObject ()
		{

		}

		/// <summary>
		/// After the parameterless constructor, with no setter call, this writes Guid.Empty as the
		/// identifier.
		/// </summary>
		public void CopyBack(AGTClasificationField copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}
    
    
		 private Guid m_OBID = Guid.Empty;

         public Guid OBID
         {
             get { return m_OBID; }
             set { m_OBID = value; }
         }
    
		 

	}

#endregion

}

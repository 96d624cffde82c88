/*
 * Holds an AGTClasification's identifier, ClasificationName and IsEnabled for transfer. The set
 * values are copied in from the entity, and CopyBack writes every value back, with the identifier
 * going through copyTo.OID.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Caching;

namespace Garvidor.Enterprise.Entities
{
#region DataObject 

	//******************************************************************************
	// CLASS:		AGTClasificationDataObject
	//******************************************************************************

	[Serializable()]
	public class AGTClasificationDataObject 
	{
	

		public AGTClasificationDataObject(AGTClasification copyFrom)
		{
			m_OBID = copyFrom.OBID;  
      
			if (!copyFrom.IsNull.ClasificationName)
				  m_ClasificationName = copyFrom.ClasificationName;
			// An IsEnabled flagged null stays false, and CopyBack then assigns false, so a null
			// flag becomes an explicit disabled state.
			if (!copyFrom.IsNull.IsEnabled)
				  m_IsEnabled = copyFrom.IsEnabled;
		}
    
		public AGTClasificationDataObject ()
		{

		}

		/// <summary>
		/// Both values are written even if they did not change, so copyTo's ClasificationName is
		/// overwritten with null when it was skipped.
		/// </summary>
		public void CopyBack(AGTClasification copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ClasificationName = m_ClasificationName;
			copyTo.IsEnabled = m_IsEnabled;
		}
    
    
		 private Guid m_OBID = Guid.Empty;

         public Guid OBID
         {
             get { return m_OBID; }
             set { m_OBID = value; }
         }
    
		 private string m_ClasificationName;
		
		 public string ClasificationName
		 {
			 get { return m_ClasificationName; }
			 set { m_ClasificationName = value; }
		 }
		 
		 private bool m_IsEnabled;
		
		 public bool IsEnabled
		 {
			 get { return m_IsEnabled; }
			 set { m_IsEnabled = value; }
		 }
		 

	}

#endregion

}

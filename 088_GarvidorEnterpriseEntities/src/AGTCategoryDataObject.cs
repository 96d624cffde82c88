/*
 * Carries an AGTCategory's identifier, CategoryName and IsEnabled flag in serializable form.
 * Values the entity flags null are skipped on the way in, but CopyBack writes both back
 * regardless.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Caching;

namespace Garvidor.Enterprise.Entities
{
#region DataObject 

	//******************************************************************************
	// CLASS:		AGTCategoryDataObject
	//******************************************************************************

	[Serializable()]
	public class AGTCategoryDataObject 
	{
	

		public AGTCategoryDataObject(AGTCategory copyFrom)
		{
			m_OBID = copyFrom.OBID;  
      
			if (!copyFrom.IsNull.CategoryName)
				  m_CategoryName = copyFrom.CategoryName;
			// An IsEnabled flagged null leaves false, so after a round trip the category is
			// written back as disabled.
			if (!copyFrom.IsNull.IsEnabled)
				  m_IsEnabled = copyFrom.IsEnabled;
		}
    
		public AGTCategoryDataObject ()
		{

		}

		public void CopyBack(AGTCategory copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CategoryName = m_CategoryName;
			copyTo.IsEnabled = m_IsEnabled;
		}
    
    
		 private Guid m_OBID = Guid.Empty;

         public Guid OBID
         {
             get { return m_OBID; }
             set { m_OBID = value; }
         }
    
		 /// <summary>
		 /// CategoryName stays null when it is skipped, because no default name is supplied.
		 /// </summary>
		 private string m_CategoryName;
		
		 public string CategoryName
		 {
			 get { return m_CategoryName; }
			 set { m_CategoryName = value; }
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

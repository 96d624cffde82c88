/*
 * Transfers an AGTField's identifier, FieldName, IsEnabled flag and PathField string in
 * serializable form. The constructor copies in the values that are not null, and CopyBack assigns
 * every value back, with the identifier going through copyTo.OID.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Caching;

namespace Garvidor.Enterprise.Entities
{
#region DataObject 

	//******************************************************************************
	// CLASS:		AGTFieldDataObject
	//******************************************************************************

	[Serializable()]
	public class AGTFieldDataObject 
	{
	

		public AGTFieldDataObject(AGTField copyFrom)
		{
			m_OBID = copyFrom.OBID;  
      
			if (!copyFrom.IsNull.FieldName)
				  m_FieldName = copyFrom.FieldName;
			// An IsEnabled flagged null becomes false here and is written back as false.
			if (!copyFrom.IsNull.IsEnabled)
				  m_IsEnabled = copyFrom.IsEnabled;
			if (!copyFrom.IsNull.PathField)
				  m_PathField = copyFrom.PathField;
		}
    
		public AGTFieldDataObject ()
		{

		}

		/// <summary>
		/// FieldName and PathField are written as null when they were skipped.
		/// </summary>
		public void CopyBack(AGTField copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.FieldName = m_FieldName;
			copyTo.IsEnabled = m_IsEnabled;
			copyTo.PathField = m_PathField;
		}
    
    
		 private Guid m_OBID = Guid.Empty;

         public Guid OBID
         {
             get { return m_OBID; }
             set { m_OBID = value; }
         }
    
		 private string m_FieldName;
		
		 public string FieldName
		 {
			 get { return m_FieldName; }
			 set { m_FieldName = value; }
		 }
		 
		 private bool m_IsEnabled;
		
		 public bool IsEnabled
		 {
			 get { return m_IsEnabled; }
			 set { m_IsEnabled = value; }
		 }
		 
		 /// <summary>
		 /// PathField is stored as text only; nothing here resolves or validates it as a path.
		 /// </summary>
		 private string m_PathField;
		
		 public string PathField
		 {
			 get { return m_PathField; }
			 set { m_PathField = value; }
		 }
		 

	}

#endregion

}

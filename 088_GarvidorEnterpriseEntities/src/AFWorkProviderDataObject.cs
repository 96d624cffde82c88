/*
 * Transfers an AFWorkProvider's company link, last-used date, notes and integer WorkProviderCode
 * between the entity and a serializable object. The constructor copies only the values not flagged
 * null. CopyBack assigns all of them and passes the identifier through copyTo.OID.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Caching;

namespace Garvidor.Enterprise.Entities
{
#region DataObject 

	//******************************************************************************
	// CLASS:		AFWorkProviderDataObject
	//******************************************************************************

	[Serializable()]
	public class AFWorkProviderDataObject 
	{
	

		public AFWorkProviderDataObject(AFWorkProvider copyFrom)
		{
			m_OBID = copyFrom.OBID;  
      
			if (!copyFrom.IsNull.Company_OBID)
				  m_Company_OBID = copyFrom.Company_OBID;
			// When LastUsedDate is flagged null the field stays DateTime.MinValue, and CopyBack
			// writes that value as a real date rather than a null.
			if (!copyFrom.IsNull.LastUsedDate)
				  m_LastUsedDate = copyFrom.LastUsedDate;
			if (!copyFrom.IsNull.Notes)
				  m_Notes = copyFrom.Notes;
			// A WorkProviderCode flagged null leaves 0, which the target cannot tell apart from a
			// stored code of 0.
			if (!copyFrom.IsNull.WorkProviderCode)
				  m_WorkProviderCode = copyFrom.WorkProviderCode;
		}
    
		public AFWorkProviderDataObject ()
		{

		}

		public void CopyBack(AFWorkProvider copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Company_OBID = m_Company_OBID;
			copyTo.LastUsedDate = m_LastUsedDate;
			copyTo.Notes = m_Notes;
			copyTo.WorkProviderCode = m_WorkProviderCode;
		}
    
    
		 private Guid m_OBID = Guid.Empty;

         public Guid OBID
         {
             get { return m_OBID; }
             set { m_OBID = value; }
         }
    
		 private Guid m_Company_OBID;
		
		 public Guid Company_OBID
		 {
			 get { return m_Company_OBID; }
			 set { m_Company_OBID = value; }
		 }
		 
		 /// <summary>
		 /// The DateTime keeps whatever Kind it had; no time-zone conversion is made in either
		 /// direction.
		 /// </summary>
		 private DateTime m_LastUsedDate;
		
		 public DateTime LastUsedDate
		 {
			 get { return m_LastUsedDate; }
			 set { m_LastUsedDate = value; }
		 }
		 
		 private string m_Notes;
		
		 public string Notes
		 {
			 get { return m_Notes; }
			 set { m_Notes = value; }
		 }
		 
		 private int m_WorkProviderCode;
		
		 public int WorkProviderCode
		 {
			 get { return m_WorkProviderCode; }
			 set { m_WorkProviderCode = value; }
		 }
		 

	}

#endregion

}

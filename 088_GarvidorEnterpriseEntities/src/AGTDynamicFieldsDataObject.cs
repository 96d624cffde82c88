/*
 * Copies an AGTDynamicFields record between the entity and a serializable object: two Guid keys,
 * Assessment_FK and Secure_Company_FK, plus the strings ClaimReferenceNumber, FieldDetail and WAN.
 * The constructor keeps only the values not flagged null. CopyBack overwrites all five values and
 * the identifier on the target.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Caching;

namespace Garvidor.Enterprise.Entities
{
#region DataObject 

	//******************************************************************************
	// CLASS:		AGTDynamicFieldsDataObject
	//******************************************************************************

	[Serializable()]
	public class AGTDynamicFieldsDataObject 
	{
	

		public AGTDynamicFieldsDataObject(AGTDynamicFields copyFrom)
		{
			m_OBID = copyFrom.OBID;  
      
			// A skipped key stays Guid.Empty, so CopyBack writes Guid.Empty as Assessment_FK or
			// Secure_Company_FK instead of leaving it null.
			if (!copyFrom.IsNull.Assessment_FK)
				  m_Assessment_FK = copyFrom.Assessment_FK;
			if (!copyFrom.IsNull.ClaimReferenceNumber)
				  m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			// FieldDetail is kept as a single string; its contents are not parsed or checked here.
			if (!copyFrom.IsNull.FieldDetail)
				  m_FieldDetail = copyFrom.FieldDetail;
			if (!copyFrom.IsNull.Secure_Company_FK)
				  m_Secure_Company_FK = copyFrom.Secure_Company_FK;
			if (!copyFrom.IsNull.WAN)
				  m_WAN = copyFrom.WAN;
		}
    
		public AGTDynamicFieldsDataObject ()
		{

		}

		/// <summary>
		/// Example: a source with ClaimReferenceNumber set and WAN flagged null produces a target
		/// with the same ClaimReferenceNumber and a null WAN.
		/// </summary>
		public void CopyBack(AGTDynamicFields copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Assessment_FK = m_Assessment_FK;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.FieldDetail = m_FieldDetail;
			copyTo.Secure_Company_FK = m_Secure_Company_FK;
			copyTo.WAN = m_WAN;
		}
    
    
		 private Guid m_OBID = Guid.Empty;

         public Guid OBID
         {
             get { return m_OBID; }
             set { m_OBID = value; }
         }
    
		 private Guid m_Assessment_FK;
		
		 public Guid Assessment_FK
		 {
			 get { return m_Assessment_FK; }
			 set { m_Assessment_FK = value; }
		 }
		 
		 private string m_ClaimReferenceNumber;
		
		 public string ClaimReferenceNumber
		 {
			 get { return m_ClaimReferenceNumber; }
			 set { m_ClaimReferenceNumber = value; }
		 }
		 
		 private string m_FieldDetail;
		
		 public string FieldDetail
		 {
			 get { return m_FieldDetail; }
			 set { m_FieldDetail = value; }
		 }
		 
		 private Guid m_Secure_Company_FK;
		
		 public Guid Secure_Company_FK
		 {
			 get { return m_Secure_Company_FK; }
			 set { m_Secure_Company_FK = value; }
		 }
		 
		 /// <summary>
		 /// WAN is a plain string and gets no format check.
		 /// </summary>
		 private string m_WAN;
		
		 public string WAN
		 {
			 get { return m_WAN; }
			 set { m_WAN = value; }
		 }
		 

	}

#endregion

}

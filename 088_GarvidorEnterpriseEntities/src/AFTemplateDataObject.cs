/*
 * Copies an AFTemplate's company link, name, notes, two recipient codes, repairer approval type
 * and VAT status into a serializable object and back. The constructor skips any value the entity
 * flags null. CopyBack writes all eight values unconditionally and sends the identifier through
 * copyTo.OID.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Caching;

namespace Garvidor.Enterprise.Entities
{
#region DataObject 

	//******************************************************************************
	// CLASS:		AFTemplateDataObject
	//******************************************************************************

	[Serializable()]
	public class AFTemplateDataObject 
	{
	

		public AFTemplateDataObject(AFTemplate copyFrom)
		{
			m_OBID = copyFrom.OBID;  
      
			// A skipped value keeps its default: Guid.Empty for Company_OBID, null for the four
			// strings, and 0 for the two enums, whether or not either enum defines a member for 0.
			if (!copyFrom.IsNull.Company_OBID)
				  m_Company_OBID = copyFrom.Company_OBID;
			if (!copyFrom.IsNull.Name)
				  m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.Notes)
				  m_Notes = copyFrom.Notes;
			// RecipientCode1 and RecipientCode2 are checked separately, so one can stay null while
			// the other is copied.
			if (!copyFrom.IsNull.RecipientCode1)
				  m_RecipientCode1 = copyFrom.RecipientCode1;
			if (!copyFrom.IsNull.RecipientCode2)
				  m_RecipientCode2 = copyFrom.RecipientCode2;
			if (!copyFrom.IsNull.RepairerApprovalType)
				  m_RepairerApprovalType = copyFrom.RepairerApprovalType;
			if (!copyFrom.IsNull.VATStatus)
				  m_VATStatus = copyFrom.VATStatus;
		}
    
		public AFTemplateDataObject ()
		{

		}

		/// <summary>
		/// Example: a template with VATStatus flagged null comes back with VATStatus set to the
		/// enum value 0 and its other values unchanged.
		/// </summary>
		public void CopyBack(AFTemplate copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Company_OBID = m_Company_OBID;
			copyTo.Name = m_Name;
			copyTo.Notes = m_Notes;
			copyTo.RecipientCode1 = m_RecipientCode1;
			copyTo.RecipientCode2 = m_RecipientCode2;
			copyTo.RepairerApprovalType = m_RepairerApprovalType;
			copyTo.VATStatus = m_VATStatus;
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
		 
		 private string m_Name;
		
		 public string Name
		 {
			 get { return m_Name; }
			 set { m_Name = value; }
		 }
		 
		 private string m_Notes;
		
		 public string Notes
		 {
			 get { return m_Notes; }
			 set { m_Notes = value; }
		 }
		 
		 private string m_RecipientCode1;
		
		 public string RecipientCode1
		 {
			 get { return m_RecipientCode1; }
			 set { m_RecipientCode1 = value; }
		 }
		 
		 private string m_RecipientCode2;
		
		 public string RecipientCode2
		 {
			 get { return m_RecipientCode2; }
			 set { m_RecipientCode2 = value; }
		 }
		 
		 /// <summary>
		 /// The enum fields hold any underlying int value, including undefined ones, and pass it on
		 /// without validation.
		 /// </summary>
		 private RepairerApprovalTypeEnum m_RepairerApprovalType;
		
		 public RepairerApprovalTypeEnum RepairerApprovalType
		 {
			 get { return m_RepairerApprovalType; }
			 set { m_RepairerApprovalType = value; }
		 }
		 
		 private VATStatusEnum m_VATStatus;
		
		 public VATStatusEnum VATStatus
		 {
			 get { return m_VATStatus; }
			 set { m_VATStatus = value; }
		 }
		 

	}

#endregion

}

/*
 * Holds an AfterMarketPart's identifier and three strings, Description, GuideNumber and
 * SheetNumber, for transfer. The constructor takes only the strings the entity does not flag null.
 * CopyBack writes all of them back, so strings that were not set return as null.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Caching;

namespace Garvidor.Enterprise.Entities
{
#region DataObject 

	//******************************************************************************
	// CLASS:		AfterMarketPartDataObject
	//******************************************************************************

	[Serializable()]
	public class AfterMarketPartDataObject 
	{
	

		public AfterMarketPartDataObject(AfterMarketPart copyFrom)
		{
			m_OBID = copyFrom.OBID;  
      
			// Each string is taken as held, so an empty string stays empty while a value flagged
			// null stays null.
			if (!copyFrom.IsNull.Description)
				  m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.GuideNumber)
				  m_GuideNumber = copyFrom.GuideNumber;
			if (!copyFrom.IsNull.SheetNumber)
				  m_SheetNumber = copyFrom.SheetNumber;
		}
    
		public AfterMarketPartDataObject ()
		{

		}

		/// <summary>
		/// GuideNumber and SheetNumber remain strings throughout, so leading zeros or letters pass
		/// through unchanged.
		/// </summary>
		public void CopyBack(AfterMarketPart copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.SheetNumber = m_SheetNumber;
		}
    
    
		 private Guid m_OBID = Guid.Empty;

         public Guid OBID
         {
             get { return m_OBID; }
             set { m_OBID = value; }
         }
    
		 private string m_Description;
		
		 public string Description
		 {
			 get { return m_Description; }
			 set { m_Description = value; }
		 }
		 
		 private string m_GuideNumber;
		
		 public string GuideNumber
		 {
			 get { return m_GuideNumber; }
			 set { m_GuideNumber = value; }
		 }
		 
		 private string m_SheetNumber;
		
		 public string SheetNumber
		 {
			 get { return m_SheetNumber; }
			 set { m_SheetNumber = value; }
		 }
		 

	}

#endregion

}

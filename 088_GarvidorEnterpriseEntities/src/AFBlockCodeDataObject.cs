/*
 * Moves an AFBlockCode's identifier, integer BlockCode and double BlockValue into a serializable
 * holder and back. The constructor reads the entity and skips any value its IsNull flags mark.
 * CopyBack then writes all three into a target entity, so the target receives whatever the holder
 * holds.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Caching;

namespace Garvidor.Enterprise.Entities
{
#region DataObject 

	//******************************************************************************
	// CLASS:		AFBlockCodeDataObject
	//******************************************************************************

	[Serializable()]
	public class AFBlockCodeDataObject 
	{
	

		public AFBlockCodeDataObject(AFBlockCode copyFrom)
		{
			m_OBID = copyFrom.OBID;  
      
			// A BlockCode flagged null leaves m_BlockCode at 0, and CopyBack later writes that 0
			// rather than a null.
			if (!copyFrom.IsNull.BlockCode)
				  m_BlockCode = copyFrom.BlockCode;
			if (!copyFrom.IsNull.BlockValue)
				  m_BlockValue = copyFrom.BlockValue;
		}
    
		public AFBlockCodeDataObject ()
		{

		}

		public void CopyBack(AFBlockCode copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.BlockCode = m_BlockCode;
			copyTo.BlockValue = m_BlockValue;
		}
    
    
		 private Guid m_OBID = Guid.Empty;

         public Guid OBID
         {
             get { return m_OBID; }
             set { m_OBID = value; }
         }
    
		 private int m_BlockCode;
		
		 public int BlockCode
		 {
			 get { return m_BlockCode; }
			 set { m_BlockCode = value; }
		 }
		 
		 private double m_BlockValue;
		
		 public double BlockValue
		 {
			 get { return m_BlockValue; }
			 set { m_BlockValue = value; }
		 }
		 

	}

#endregion

}

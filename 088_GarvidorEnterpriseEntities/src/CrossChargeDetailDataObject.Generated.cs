/*
 * Carries only the identifier of a cross-charge detail. The copying constructor reads it from the
 * record's OBID, and CopyBack writes it into the target's OID.OBID, changing nothing else.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class CrossChargeDetailDataObject
    {
                 public Guid OBID { get; set; } = Guid.Empty;
        
		
		public CrossChargeDetailDataObject(CrossChargeDetail copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
		}
		
		public CrossChargeDetailDataObject()
		{
			
		}
		
		public void CopyBack(CrossChargeDetail copyTo)
		{
		    
		    
               copyTo.OID.OBID = OBID;
         }
		


     }
}

/*
 * Carries the single model sheet prefix of a PearlescentModelExclusion entity plus its identifier.
 * They are copied in through the constructor and out through CopyBack, which writes the identifier
 * via OID.OBID.
 */
namespace Garvidor.Enterprise.Entities
{
   using System;

   /// <summary>
   /// Data object for PearlescentModelExclusion class.
   /// </summary>
   [Serializable()]
   public class PearlescentModelExclusionDataObject
   {
         private System.Guid m_OBID = System.Guid.Empty; 

		/// <summary>
		/// OBID getter / setter.
		/// </summary>
		public System.Guid OBID 
		{
			get { return this.m_OBID; }
			set { this.m_OBID = value; }
		}


      private string m_ModelSheetPrefix;

      public PearlescentModelExclusionDataObject(PearlescentModelExclusion copyFrom) 
      {
         this.m_OBID = copyFrom.OBID;
            
         // Skipped when the entity flags the prefix through IsNull, leaving it null, which
         // CopyBack then writes back unchanged.
         if (!copyFrom.IsNull.ModelSheetPrefix ) this.m_ModelSheetPrefix  = copyFrom.ModelSheetPrefix ;
      }

      public PearlescentModelExclusionDataObject()
      {
       }

      public void CopyBack(PearlescentModelExclusion copyTo) 
      {
         copyTo.OID.OBID = this.m_OBID;
            
         copyTo.ModelSheetPrefix  = this.m_ModelSheetPrefix ;
      }


		public string ModelSheetPrefix 
		{
			get { return this.m_ModelSheetPrefix; }
			set { this.m_ModelSheetPrefix = value; }
		}
	}
}

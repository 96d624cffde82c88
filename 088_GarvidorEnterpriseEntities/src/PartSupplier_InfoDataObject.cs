/*
 * Carries a parts supplier's contact fields as a serializable object: the copying constructor
 * reads them from a PartSupplier_Info entity and CopyBack writes them into another. Only fields
 * the entity does not flag through IsNull are copied in, so flagged ones stay null here. CopyBack
 * then assigns every field, nulls included, so a round trip keeps those fields empty. The
 * identifier is read from the entity's OBID but written back through its OID.OBID.
 */
namespace Garvidor.Enterprise.Entities
{
   using System;

   /// <summary>
   /// Data object for PartSupplier_Info class.
   /// </summary>
   [Serializable()]
   public class PartSupplier_InfoDataObject
   {
         /// <summary>
         /// Starts as Guid.Empty, which is what CopyBack writes into the entity's OID when neither
         /// the copying constructor nor the setter has set it.
         /// </summary>
         private System.Guid m_OBID = System.Guid.Empty; 

		/// <summary>
		/// OBID getter / setter.
		/// </summary>
		public System.Guid OBID 
		{
			get { return this.m_OBID; }
			set { this.m_OBID = value; }
		}


      private string m_Adrress;
      private string m_City;
      private string m_Email;
      private string m_Fax_Number;
      private string m_Fax_Ramal;
      private string m_Neighborhood;
      private string m_Phone_Number;
      private string m_Phone_Ramal;
      private string m_RFC;
      private string m_State;
      private string m_Zipcode;

      /// <summary>
      /// Copies the identifier unconditionally and each string only when IsNull reports it set.
      /// copyFrom must not be null, since its first member is read without a check and a null
      /// reference throws there.
      /// </summary>
      public PartSupplier_InfoDataObject(PartSupplier_Info copyFrom) 
      {
         this.m_OBID = copyFrom.OBID;
            
         if (!copyFrom.IsNull.Adrress ) this.m_Adrress  = copyFrom.Adrress ;
         if (!copyFrom.IsNull.City ) this.m_City  = copyFrom.City ;
         if (!copyFrom.IsNull.Email ) this.m_Email  = copyFrom.Email ;
         if (!copyFrom.IsNull.Fax_Number ) this.m_Fax_Number  = copyFrom.Fax_Number ;
         if (!copyFrom.IsNull.Fax_Ramal ) this.m_Fax_Ramal  = copyFrom.Fax_Ramal ;
         if (!copyFrom.IsNull.Neighborhood ) this.m_Neighborhood  = copyFrom.Neighborhood ;
         if (!copyFrom.IsNull.Phone_Number ) this.m_Phone_Number  = copyFrom.Phone_Number ;
         if (!copyFrom.IsNull.Phone_Ramal ) this.m_Phone_Ramal  = copyFrom.Phone_Ramal ;
         if (!copyFrom.IsNull.RFC ) this.m_RFC  = copyFrom.RFC ;
         if (!copyFrom.IsNull.State ) this.m_State  = copyFrom.State ;
         if (!copyFrom.IsNull.Zipcode ) this.m_Zipcode  = copyFrom.Zipcode ;
      }

      /// <summary>
      /// Leaves every string null and OBID at Guid.Empty, so the properties below must be set
      /// before CopyBack if the entity should receive values.
      /// </summary>
      public PartSupplier_InfoDataObject()
      {
       }

      /// <summary>
      /// Overwrites all eleven contact fields on copyTo with no IsNull check, so a string left null
      /// here replaces whatever the entity held.
      /// </summary>
      public void CopyBack(PartSupplier_Info copyTo) 
      {
         copyTo.OID.OBID = this.m_OBID;
            
         copyTo.Adrress  = this.m_Adrress ;
         copyTo.City  = this.m_City ;
         copyTo.Email  = this.m_Email ;
         copyTo.Fax_Number  = this.m_Fax_Number ;
         copyTo.Fax_Ramal  = this.m_Fax_Ramal ;
         copyTo.Neighborhood  = this.m_Neighborhood ;
         copyTo.Phone_Number  = this.m_Phone_Number ;
         copyTo.Phone_Ramal  = this.m_Phone_Ramal ;
         copyTo.RFC  = this.m_RFC ;
         copyTo.State  = this.m_State ;
         copyTo.Zipcode  = this.m_Zipcode ;
      }


		public string Adrress 
		{
			get { return this.m_Adrress; }
			set { this.m_Adrress = value; }
		}

		public string City 
		{
			get { return this.m_City; }
			set { this.m_City = value; }
		}

		public string Email 
		{
			get { return this.m_Email; }
			set { this.m_Email = value; }
		}

		public string Fax_Number 
		{
			get { return this.m_Fax_Number; }
			set { this.m_Fax_Number = value; }
		}

		public string Fax_Ramal 
		{
			get { return this.m_Fax_Ramal; }
			set { this.m_Fax_Ramal = value; }
		}

		public string Neighborhood 
		{
			get { return this.m_Neighborhood; }
			set { this.m_Neighborhood = value; }
		}

		public string Phone_Number 
		{
			get { return this.m_Phone_Number; }
			set { this.m_Phone_Number = value; }
		}

		public string Phone_Ramal 
		{
			get { return this.m_Phone_Ramal; }
			set { this.m_Phone_Ramal = value; }
		}

		public string RFC 
		{
			get { return this.m_RFC; }
			set { this.m_RFC = value; }
		}

		public string State 
		{
			get { return this.m_State; }
			set { this.m_State = value; }
		}

		public string Zipcode 
		{
			get { return this.m_Zipcode; }
			set { this.m_Zipcode = value; }
		}
	}
}

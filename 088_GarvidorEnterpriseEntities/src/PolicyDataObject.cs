/*
 * Holds a serializable snapshot of a Policy entity: its identifier and fourteen values, from cover
 * type, excess and sale code through issue and expiry dates, policy number and type, to VAT status
 * and certificate number. The copy constructor takes the identifier unconditionally and each other
 * value only when the entity's IsNull flags show it is set. CopyBack reverses the copy, pushing
 * every value onto a target Policy and the identifier into its OID, so a round trip turns source
 * nulls into whatever defaults the skipped fields still hold.
 */
using System;

using Garvidor.Common;
using Garvidor.Common.Log;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{

	#region PolicyDataObject (serializable)
	/// <summary>
	/// [Serializable] lets field-based serializers carry the private backing fields below, which is
	/// where all of this object's state lives.
	/// </summary>
	[Serializable]
	public class PolicyDataObject
	{ 	
		
		#region [ Constructors ]
		public PolicyDataObject(Policy copyFrom)
		{ 
			// Each guard reads the matching IsNull flag first, so a null source value never
			// reaches its field; that field stays at its default, such as false for the bool
			// flags.
			m_OBID = copyFrom.OBID;        			if (!(copyFrom.IsNull.CoverType)) m_CoverType = copyFrom.CoverType;		
			if (!(copyFrom.IsNull.Excess)) m_Excess = copyFrom.Excess;		
			if (!(copyFrom.IsNull.ExcessTBA)) m_ExcessTBA = copyFrom.ExcessTBA;		
			if (!(copyFrom.IsNull.FirstSecondSaleCode)) m_FirstSecondSaleCode = copyFrom.FirstSecondSaleCode;		
			if (!(copyFrom.IsNull.NewVehicle)) m_NewVehicle = copyFrom.NewVehicle;		
			if (!(copyFrom.IsNull.PolicyExpiryDate)) m_PolicyExpiryDate = copyFrom.PolicyExpiryDate;		
			if (!(copyFrom.IsNull.PolicyIssuedDate)) m_PolicyIssuedDate = copyFrom.PolicyIssuedDate;		
			if (!(copyFrom.IsNull.PolicyNumber)) m_PolicyNumber = copyFrom.PolicyNumber;		
			if (!(copyFrom.IsNull.PolicyType)) m_PolicyType = copyFrom.PolicyType;		
			if (!(copyFrom.IsNull.ProductDescription)) m_ProductDescription = copyFrom.ProductDescription;		
			if (!(copyFrom.IsNull.Renewal)) m_Renewal = copyFrom.Renewal;		
			if (!(copyFrom.IsNull.VATPortionPayablePcnt)) m_VATPortionPayablePcnt = copyFrom.VATPortionPayablePcnt;		
			if (!(copyFrom.IsNull.VATStatus)) m_VATStatus = copyFrom.VATStatus;		
			if (!(copyFrom.IsNull.CertificateNumber)) m_CertificateNumber = copyFrom.CertificateNumber;		
		} 		
			
		public PolicyDataObject()
		{ } 		
		#endregion

		#region [ CopyBack ]
		/// <summary>
		/// The identifier goes into copyTo.OID.OBID rather than copyTo.OBID, and the other values
		/// are assigned with no guards, so every listed field of the target is overwritten.
		/// </summary>
		public void CopyBack(Policy copyTo)
		{
		   copyTo.OID.OBID = m_OBID;   
		   copyTo.CoverType = m_CoverType;                 		   
		   copyTo.Excess = m_Excess;                 		   
		   copyTo.ExcessTBA = m_ExcessTBA;                 		   
		   copyTo.FirstSecondSaleCode = m_FirstSecondSaleCode;                 		   
		   copyTo.NewVehicle = m_NewVehicle;                 		   
		   // A date skipped in the constructor goes back as DateTime.MinValue, the default of a
		   // DateTime field, not as a null.
		   copyTo.PolicyExpiryDate = m_PolicyExpiryDate;                 		   
		   copyTo.PolicyIssuedDate = m_PolicyIssuedDate;                 		   
		   copyTo.PolicyNumber = m_PolicyNumber;                 		   
		   copyTo.PolicyType = m_PolicyType;                 		   
		   copyTo.ProductDescription = m_ProductDescription;                 		   
		   copyTo.Renewal = m_Renewal;                 		   
		   // Likewise an unset VATPortionPayablePcnt goes back as 0.0.
		   copyTo.VATPortionPayablePcnt = m_VATPortionPayablePcnt;                 		   
		   copyTo.VATStatus = m_VATStatus;                 		   
		   copyTo.CertificateNumber = m_CertificateNumber;                 				
		}
		#endregion
		
		#region [ Properties ]

		public System.Guid OBID
		{
			get {return m_OBID; }
			set {m_OBID = value; }
		}		
		
		/// <summary>
		/// Starts as Guid.Empty, which is also what CopyBack writes into the target's OID if
		/// neither the copy constructor nor the setter supplied an identifier.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty;


        public string CertificateNumber  
        {
            set { m_CertificateNumber = value; } 
            get {  return m_CertificateNumber; }
        }        
        private string m_CertificateNumber;
    
        public PolicyCoverTypeEnum CoverType  
        {
            set { m_CoverType = value; } 
            get {  return m_CoverType; }
        }        
        private PolicyCoverTypeEnum m_CoverType;
    
        public Currency Excess  
        {
            set { m_Excess = value; } 
            get {  return m_Excess; }
        }        
        private Currency m_Excess;
    
        public bool ExcessTBA  
        {
            set { m_ExcessTBA = value; } 
            get {  return m_ExcessTBA; }
        }        
        private bool m_ExcessTBA;
    
        public string FirstSecondSaleCode  
        {
            set { m_FirstSecondSaleCode = value; } 
            get {  return m_FirstSecondSaleCode; }
        }        
        private string m_FirstSecondSaleCode;
    
        public bool NewVehicle  
        {
            set { m_NewVehicle = value; } 
            get {  return m_NewVehicle; }
        }        
        private bool m_NewVehicle;
    
        public System.DateTime PolicyExpiryDate  
        {
            set { m_PolicyExpiryDate = value; } 
            get {  return m_PolicyExpiryDate; }
        }        
        private System.DateTime m_PolicyExpiryDate;
    
        public System.DateTime PolicyIssuedDate  
        {
            set { m_PolicyIssuedDate = value; } 
            get {  return m_PolicyIssuedDate; }
        }        
        private System.DateTime m_PolicyIssuedDate;
    
        public string PolicyNumber  
        {
            set { m_PolicyNumber = value; } 
            get {  return m_PolicyNumber; }
        }        
        private string m_PolicyNumber;
    
        public string PolicyType  
        {
            set { m_PolicyType = value; } 
            get {  return m_PolicyType; }
        }        
        private string m_PolicyType;
    
        public string ProductDescription  
        {
            set { m_ProductDescription = value; } 
            get {  return m_ProductDescription; }
        }        
        private string m_ProductDescription;
    
        public bool Renewal  
        {
            set { m_Renewal = value; } 
            get {  return m_Renewal; }
        }        
        private bool m_Renewal;
    
        /// <summary>
        /// Stored as a double with no range check here; whatever value the source held is copied
        /// unchanged in both directions.
        /// </summary>
        public double VATPortionPayablePcnt  
        {
            set { m_VATPortionPayablePcnt = value; } 
            get {  return m_VATPortionPayablePcnt; }
        }        
        private double m_VATPortionPayablePcnt;
    
        public VATStatusEnum VATStatus  
        {
            set { m_VATStatus = value; } 
            get {  return m_VATStatus; }
        }        
        private VATStatusEnum m_VATStatus;
    
		#endregion

	}
	#endregion
}

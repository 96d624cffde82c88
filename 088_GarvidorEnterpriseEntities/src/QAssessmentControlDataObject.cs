/*
 * Holds a serializable copy of a QAssessmentControl entity: its identifier, active and updated
 * flags, company key and type, inactive-month count, last created and updated dates, and maximum
 * and used quantities. The copying constructor pulls in each value whose IsNull flag is clear.
 * CopyBack then assigns all of them to a target entity, defaults included. Nothing here compares
 * QuantityUsed with MaxQuantity or otherwise checks the values.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	[Serializable()]
	public class QAssessmentControlDataObject
	{
		public QAssessmentControlDataObject (QAssessmentControl copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (! copyFrom.IsNull.Active) m_Active = copyFrom.Active;
			// A null company key is left as Guid.Empty, the same value an unset OBID has.
			if (! copyFrom.IsNull.Company_FK) m_Company_FK = copyFrom.Company_FK;
			if (! copyFrom.IsNull.CompanyType) m_CompanyType = copyFrom.CompanyType;
			if (! copyFrom.IsNull.InactiveMonths) m_InactiveMonths = copyFrom.InactiveMonths;
			if (! copyFrom.IsNull.LastCreatedDate) m_LastCreatedDate = copyFrom.LastCreatedDate;
			if (! copyFrom.IsNull.LastUpdatedDate) m_LastUpdatedDate = copyFrom.LastUpdatedDate;
			// Both quantities fall back to 0 when null. A source with MaxQuantity null and
			// QuantityUsed 3 is therefore written back by CopyBack as 0 and 3.
			if (! copyFrom.IsNull.MaxQuantity) m_MaxQuantity = copyFrom.MaxQuantity;
			if (! copyFrom.IsNull.QuantityUsed) m_QuantityUsed = copyFrom.QuantityUsed;
			if (! copyFrom.IsNull.Updated) m_Updated = copyFrom.Updated;
		}
		public QAssessmentControlDataObject ()
		{
		}
		
		/// <summary>
		/// Assigns the ten values in field order with no checks. copyTo must not be null, because
		/// its OID is dereferenced first.
		/// </summary>
		public void CopyBack (QAssessmentControl copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.Company_FK = m_Company_FK;
			copyTo.CompanyType = m_CompanyType;
			copyTo.InactiveMonths = m_InactiveMonths;
			copyTo.LastCreatedDate = m_LastCreatedDate;
			copyTo.LastUpdatedDate = m_LastUpdatedDate;
			copyTo.MaxQuantity = m_MaxQuantity;
			copyTo.QuantityUsed = m_QuantityUsed;
			copyTo.Updated = m_Updated;
		}
		                
		public System.Guid OBID 
		{
			get { return m_OBID; }
			set { 
				m_OBID = value; 
			}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		
		bool m_Active;
        
		System.Guid m_Company_FK;
        
		CompanyTypeEnum m_CompanyType;
        
		int m_InactiveMonths;
        
		/// <summary>
		/// Both dates start at DateTime.MinValue, which is what gets written back for a date that
		/// was null.
		/// </summary>
		System.DateTime m_LastCreatedDate;
        
		System.DateTime m_LastUpdatedDate;
        
		int m_MaxQuantity;
        
		int m_QuantityUsed;
        
		bool m_Updated;

		public bool Active 
		{
			get { return m_Active; }
			set {  
				m_Active = value; 
			}
		}
		public System.Guid Company_FK 
		{
			get { return m_Company_FK; }
			set {  
				m_Company_FK = value; 
			}
		}
		public CompanyTypeEnum CompanyType 
		{
			get { return m_CompanyType; }
			set {  
				m_CompanyType = value; 
			}
		}
		public int InactiveMonths 
		{
			get { return m_InactiveMonths; }
			set {  
				m_InactiveMonths = value; 
			}
		}
		public System.DateTime LastCreatedDate 
		{
			get { return m_LastCreatedDate; }
			set {  
				m_LastCreatedDate = value; 
			}
		}
		public System.DateTime LastUpdatedDate 
		{
			get { return m_LastUpdatedDate; }
			set {  
				m_LastUpdatedDate = value; 
			}
		}
		public int MaxQuantity 
		{
			get { return m_MaxQuantity; }
			set {  
				m_MaxQuantity = value; 
			}
		}
		public int QuantityUsed 
		{
			get { return m_QuantityUsed; }
			set {  
				m_QuantityUsed = value; 
			}
		}
		public bool Updated 
		{
			get { return m_Updated; }
			set {  
				m_Updated = value; 
			}
		}
		
	}
}

/*
 * Serializable snapshot of a PriceListControl entity's identifier, validity flag and reference,
 * filled by the copying constructor and written back with CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	[Serializable()]
	public class PriceListControlDataObject
	{
		public PriceListControlDataObject (PriceListControl copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// When IsValid is null on the entity, m_IsValid stays false and CopyBack writes false,
			// so after a round trip null and false can no longer be told apart.
			if (! copyFrom.IsNull.IsValid) m_IsValid = copyFrom.IsValid;
			if (! copyFrom.IsNull.Reference) m_Reference = copyFrom.Reference;
		}
		public PriceListControlDataObject ()
		{
		}
		
		public void CopyBack (PriceListControl copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.IsValid = m_IsValid;
			copyTo.Reference = m_Reference;
		}
		                
		public System.Guid OBID 
		{
			get { return m_OBID; }
			set { 
				m_OBID = value; 
			}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		
		bool m_IsValid;
        
		string m_Reference;

		public bool IsValid 
		{
			get { return m_IsValid; }
			set {  
				m_IsValid = value; 
			}
		}
		public string Reference 
		{
			get { return m_Reference; }
			set {  
				m_Reference = value; 
			}
		}
		
	}
}

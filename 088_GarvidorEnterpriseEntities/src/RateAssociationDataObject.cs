/*
 * Serializable holder for only the identifier of a RateAssociation entity. The copying constructor
 * reads OBID, and CopyBack writes it to copyTo.OID.OBID; no other value is carried.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	[Serializable()]
	public class RateAssociationDataObject
	{
		public RateAssociationDataObject (RateAssociation copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}
		public RateAssociationDataObject ()
		{
		}
		
		public void CopyBack (RateAssociation copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}
		                
		public System.Guid OBID 
		{
			get { return m_OBID; }
			set { 
				m_OBID = value; 
			}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		
	}
}

/*
 * Serializable snapshot of a ProcStatus entity's identifier and description. The copying
 * constructor fills it, skipping a description flagged null, and CopyBack writes both values onto
 * a target.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	[Serializable()]
	public class ProcStatusDataObject
	{
		public ProcStatusDataObject (ProcStatus copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (! copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}
		public ProcStatusDataObject ()
		{
		}
		
		public void CopyBack (ProcStatus copyTo)
		{
			// The identifier goes through copyTo.OID, while the constructor reads it from
			// copyFrom.OBID directly.
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
		}
		                
		public System.Guid OBID 
		{
			get { return m_OBID; }
			set { 
				m_OBID = value; 
			}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		
		string m_Description;

		public string Description 
		{
			get { return m_Description; }
			set {  
				m_Description = value; 
			}
		}
		
	}
}

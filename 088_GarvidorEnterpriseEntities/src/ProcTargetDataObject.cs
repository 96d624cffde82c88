/*
 * Holds a serializable copy of a ProcTarget entity's identifier and description. The copying
 * constructor fills it, and CopyBack assigns both values back to a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	[Serializable()]
	public class ProcTargetDataObject
	{
		public ProcTargetDataObject (ProcTarget copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A description flagged null is not read, so m_Description stays null and CopyBack
			// writes null.
			if (! copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}
		public ProcTargetDataObject ()
		{
		}
		
		public void CopyBack (ProcTarget copyTo)
		{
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

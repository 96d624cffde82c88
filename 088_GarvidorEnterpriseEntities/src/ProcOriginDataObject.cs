/*
 * Serializable copy of a ProcOrigin entity's identifier and description. The copying constructor
 * takes Description only when it is not flagged null, and CopyBack assigns both values back.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	[Serializable()]
	public class ProcOriginDataObject
	{
		public ProcOriginDataObject (ProcOrigin copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (! copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}
		public ProcOriginDataObject ()
		{
		}
		
		public void CopyBack (ProcOrigin copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			// m_Description is assigned as it is, which is a null reference when the source value
			// was flagged null or never set.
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

/*
 * Serializable copy of a RateBlockCodes entity's identifier and its single double BlockCodeValue,
 * moved in by the copying constructor and out by CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	[Serializable()]
	public class RateBlockCodesDataObject
	{
		public RateBlockCodesDataObject (RateBlockCodes copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A null BlockCodeValue leaves the field at 0.0, and CopyBack then writes 0.0 back as
			// an ordinary value.
			if (! copyFrom.IsNull.BlockCodeValue) m_BlockCodeValue = copyFrom.BlockCodeValue;
		}
		public RateBlockCodesDataObject ()
		{
		}
		
		public void CopyBack (RateBlockCodes copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.BlockCodeValue = m_BlockCodeValue;
		}
		                
		public System.Guid OBID 
		{
			get { return m_OBID; }
			set { 
				m_OBID = value; 
			}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		
		double m_BlockCodeValue;

		public double BlockCodeValue 
		{
			get { return m_BlockCodeValue; }
			set {  
				m_BlockCodeValue = value; 
			}
		}
		
	}
}

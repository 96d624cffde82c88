/*
 * Moves one calculation record between an ATCalculation entity and a serializable object. The
 * record holds a key, the calculation date and two version strings. The constructor copies values
 * that are not flagged null, and CopyBack writes all of them back, with the key going into
 * OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
	//
	// generated DataObject for ATCalculation class
	//
	[Serializable]
	public class ATCalculationDataObject
	{
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// Keeps DateTime.MinValue when the entity's date is null, and CopyBack writes that value
		/// back.
		/// </summary>
		private DateTime m_CalculationDate;
		/// <summary>
		/// Both versions stay plain strings; nothing here parses or compares them.
		/// </summary>
		private string m_TPSVersion;
		private string m_TTSVersion;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		public ATCalculationDataObject(ATCalculation copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.CalculationDate) m_CalculationDate = copyFrom.CalculationDate;
			if(!copyFrom.IsNull.TPSVersion) m_TPSVersion = copyFrom.TPSVersion;
			if(!copyFrom.IsNull.TTSVersion) m_TTSVersion = copyFrom.TTSVersion;
		}
		
		public ATCalculationDataObject()
		{	
		}
		
		public void CopyBack(ATCalculation copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CalculationDate = m_CalculationDate;
			copyTo.TPSVersion = m_TPSVersion;
			copyTo.TTSVersion = m_TTSVersion;
		}

		public DateTime CalculationDate { get { return m_CalculationDate;  }  set { m_CalculationDate = value; } }
		public string TPSVersion { get { return m_TPSVersion;  }  set { m_TPSVersion = value; } }
		public string TTSVersion { get { return m_TTSVersion;  }  set { m_TTSVersion = value; } }
	}
}

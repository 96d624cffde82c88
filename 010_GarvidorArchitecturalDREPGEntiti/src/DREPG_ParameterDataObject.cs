/*
 * Serializable transfer copy of one key/value parameter, with Value and ValueLarge as separate
 * strings. The constructor copies each only where the entity reports it set, and CopyBack writes
 * all three back along with the OBID; because the fields are strings, an unset attribute simply
 * round-trips as null.
 */
using System;

namespace Garvidor.Architectural.DREPGEntities
{
	[Serializable]
	public class DREPG_ParameterDataObject
	{
		private string	m_Key	;
		private string	m_Value	;
		private string	m_ValueLarge	;
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		public DREPG_ParameterDataObject(DREPG_Parameter copyFrom)
		{			
			m_OBID = copyFrom.OBID;
			
			if (!copyFrom.IsNull.Key) m_Key = copyFrom.Key;
			if (!copyFrom.IsNull.Value) m_Value = copyFrom.Value;
			if (!copyFrom.IsNull.ValueLarge) m_ValueLarge = copyFrom.ValueLarge;
			
		}
		public DREPG_ParameterDataObject() 
		{
	
		}
		public void CopyBack(DREPG_Parameter copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Key = m_Key;
			copyTo.Value = m_Value;
			copyTo.ValueLarge = m_ValueLarge;
			
		}
		public string Key
		{
			get{return m_Key;}
			set{m_Key = value;}
		}
		public string Value
		{
			get{return m_Value;}
			set{m_Value = value;}
		}
		public string ValueLarge
		{
			get{return m_ValueLarge;}
			set{m_ValueLarge = value;}
		}
	}
}

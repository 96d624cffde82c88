/*
 * Copies one named argument of an event log entry (name, value and sequence number) between the
 * AeeEventLogArguments entity and a serializable object. Values the entity flags as null stay null
 * or 0. CopyBack writes all three values and the identifier back.
 */
using System;
using System.Data.Common;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AeeEventLogArguments DataObject
	[Serializable]
	public class AeeEventLogArgumentsDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		public AeeEventLogArgumentsDataObject(AeeEventLogArguments copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.ArgumentName) m_ArgumentName = copyFrom.ArgumentName;
			// The value is kept as a string, so any typed argument arrives already converted to
			// text.
			if(!copyFrom.IsNull.ArgumentValue) m_ArgumentValue = copyFrom.ArgumentValue;
			if(!copyFrom.IsNull.SequenceNumber) m_SequenceNumber = copyFrom.SequenceNumber;
		}
		public AeeEventLogArgumentsDataObject()
		{

		}

		public void CopyBack(AeeEventLogArguments copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ArgumentName = m_ArgumentName;
			copyTo.ArgumentValue = m_ArgumentValue;
			copyTo.SequenceNumber = m_SequenceNumber;
		}

		private string m_ArgumentName;
		public string ArgumentName
		{
			get { return m_ArgumentName; }
			set { m_ArgumentName = value; }
		}

		private string m_ArgumentValue;
		public string ArgumentValue
		{
			get { return m_ArgumentValue; }
			set { m_ArgumentValue = value; }
		}

		/// <summary>
		/// Nothing here checks for duplicate or gapped sequence numbers, and a null source value
		/// becomes 0.
		/// </summary>
		private int m_SequenceNumber;
		public int SequenceNumber
		{
			get { return m_SequenceNumber; }
			set { m_SequenceNumber = value; }
		}
	} 
	#endregion
}

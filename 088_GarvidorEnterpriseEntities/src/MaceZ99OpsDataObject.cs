/*
 * Holds a MaceZ99Ops's Description and Operation plus its OBID as a serializable object. The
 * constructor copies only fields not flagged in IsNull, leaving the rest null or 0.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Enterprise.Common;

	[Serializable]
	public class MaceZ99OpsDataObject 
	{
		private string m_Description;
		private int m_Operation;

		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		public MaceZ99OpsDataObject(MaceZ99Ops copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Operation) m_Operation = copyFrom.Operation;
		}

		public MaceZ99OpsDataObject()
		{
		}

		/// <summary>
		/// Writes OBID into the target's OID and assigns both fields without null checks, so
		/// defaults from skipped fields replace the target's values.
		/// </summary>
		public void CopyBack(MaceZ99Ops copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Description = m_Description;
			copyTo.Operation = m_Operation;
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public int Operation
		{
			get { return m_Operation; }
			set { m_Operation = value; }
		}
	}
}

/*
 * Carries a MaceZ99OpText's Operation and Text plus its OBID in serializable form. The constructor
 * skips fields flagged by IsNull, and CopyBack writes both fields back.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Enterprise.Common;

	[Serializable]
	public class MaceZ99OpTextDataObject 
	{
		private int m_Operation;
		private string m_Text;

		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		public MaceZ99OpTextDataObject(MaceZ99OpText copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Operation) m_Operation = copyFrom.Operation;
			if (!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
		}

		public MaceZ99OpTextDataObject()
		{
		}

		/// <summary>
		/// Assigns both fields unconditionally, so a null-flagged Operation is written back as 0.
		/// The target's OID must exist.
		/// </summary>
		public void CopyBack(MaceZ99OpText copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Operation = m_Operation;
			copyTo.Text = m_Text;
		}

		public int Operation
		{
			get { return m_Operation; }
			set { m_Operation = value; }
		}

		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
	}
}

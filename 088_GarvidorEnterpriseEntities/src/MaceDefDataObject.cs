/*
 * Carries a MaceDef's MaceType and Text plus its OBID as a serializable object. The constructor
 * skips fields flagged in IsNull and leaves them at their defaults.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Enterprise.Common;

	[Serializable]
	public class MaceDefDataObject 
	{
		private int m_MaceType;
		private string m_Text;

		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		public MaceDefDataObject(MaceDef copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.MaceType) m_MaceType = copyFrom.MaceType;
			if (!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
		}

		public MaceDefDataObject()
		{
		}

		/// <summary>
		/// Writes both fields and the OBID back with no null checks, so a null-flagged MaceType
		/// returns to the target as 0.
		/// </summary>
		public void CopyBack(MaceDef copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.MaceType = m_MaceType;
			copyTo.Text = m_Text;
		}

		public int MaceType
		{
			get { return m_MaceType; }
			set { m_MaceType = value; }
		}

		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
	}
}

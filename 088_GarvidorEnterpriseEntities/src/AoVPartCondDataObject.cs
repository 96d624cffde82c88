/*
 * Copies a vehicle part condition's description and letter from an AoVPartCond, and CopyBack
 * writes them into a target.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoVPartCondDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private string m_Description;
		private string m_Letter;

		/// <summary>
		/// Either string stays null when the source marks it null.
		/// </summary>
		public AoVPartCondDataObject(AoVPartCond copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Letter) m_Letter = copyFrom.Letter;
		}
		public AoVPartCondDataObject()
		{
		}

		/// <summary>
		/// Overwrites both strings and the target's OID.OBID unconditionally.
		/// </summary>
		public void CopyBack(AoVPartCond copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.Description = m_Description;
			copyTo.Letter = m_Letter;
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public string Letter
		{
			get { return m_Letter; }
			set { m_Letter = value; }
		}

	}
}

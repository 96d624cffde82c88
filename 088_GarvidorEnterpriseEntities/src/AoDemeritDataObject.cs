/*
 * Copies a demerit's type and monetary value from an AoDemerit, and CopyBack writes them back into
 * a target.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoDemeritDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private AoDemeritTypeEnum m_DemeritType;
		private Currency m_DemeritValue;

		/// <summary>
		/// A null DemeritValue leaves the Currency default, and a null DemeritType leaves the
		/// enum's zero value.
		/// </summary>
		public AoDemeritDataObject(AoDemerit copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.DemeritType) m_DemeritType = copyFrom.DemeritType;
			if (!copyFrom.IsNull.DemeritValue) m_DemeritValue = copyFrom.DemeritValue;
		}
		public AoDemeritDataObject()
		{
		}

		/// <summary>
		/// Both values and the identifier overwrite the target's, defaults included.
		/// </summary>
		public void CopyBack(AoDemerit copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.DemeritType = m_DemeritType;
			copyTo.DemeritValue = m_DemeritValue;
		}

		public AoDemeritTypeEnum DemeritType
		{
			get { return m_DemeritType; }
			set { m_DemeritType = value; }
		}

		public Currency DemeritValue
		{
			get { return m_DemeritValue; }
			set { m_DemeritValue = value; }
		}

	}
}

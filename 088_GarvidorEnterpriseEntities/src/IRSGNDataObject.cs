/*
 * Copies an IRSGN entity's DescriptionEN, DescriptionSP and IdSGN strings and its identifier into
 * a serializable object, and CopyBack writes them back. A string that is null in the source stays
 * null here and is assigned to the target as null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class IRSGNDataObject
	{
		#region Declare Variables
		private string m_DescriptionEN;
		private string m_DescriptionSP;
		private string m_IdSGN;
		#endregion

		#region Declare OID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Constructors
		/// <summary>
		/// A null copyFrom throws at the OBID read. After that, each string is copied only when its
		/// IsNull flag is clear.
		/// </summary>
		public IRSGNDataObject(IRSGN copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.DescriptionEN)
				m_DescriptionEN = copyFrom.DescriptionEN;
			if (!copyFrom.IsNull.DescriptionSP)
				m_DescriptionSP = copyFrom.DescriptionSP;
			if (!copyFrom.IsNull.IdSGN)
				m_IdSGN = copyFrom.IdSGN;
		}

		public IRSGNDataObject() { }
		#endregion

		#region Copy To Original
		/// <summary>
		/// The two descriptions and IdSGN are written back without checks, one assignment each.
		/// </summary>
		public void CopyBack(IRSGN copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.DescriptionEN = m_DescriptionEN;
			copyTo.DescriptionSP = m_DescriptionSP;
			copyTo.IdSGN = m_IdSGN;
		}
		#endregion

		#region Properties
		public string DescriptionEN
		{
			get { return m_DescriptionEN; }
			set { m_DescriptionEN = value; }
		}

		public string DescriptionSP
		{
			get { return m_DescriptionSP; }
			set { m_DescriptionSP = value; }
		}

		public string IdSGN
		{
			get { return m_IdSGN; }
			set { m_IdSGN = value; }
		}
		#endregion
	}
}

/*
 * Copies an AmReference record's country, description, position, reference code and SGN, then
 * writes them back. The constructor always takes OBID and takes each text value only when the
 * record's IsNull flag is clear. CopyBack writes all six fields, so a value unset at read time
 * reaches the target as null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AmReferenceDataObject
	[Serializable()]
	public class AmReferenceDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private string m_Country;
		private string m_Description;
		private string m_Position;
		private string m_ReferenceCode;
		/// <summary>
		/// Copied independently of the SGN in AmPartsDataObject; nothing here links a reference to
		/// a part.
		/// </summary>
		private string m_SGN;

		#endregion

		#region OBID

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;  }
		}
		#endregion
		#region Country

		public string Country
		{
			get { return m_Country ; }
			set { m_Country = value; }
		}
		#endregion
		#region Description

		public string Description
		{
			get { return m_Description ; }
			set { m_Description = value; }
		}
		#endregion
		#region Position

		public string Position
		{
			get { return m_Position ; }
			set { m_Position = value; }
		}
		#endregion
		#region ReferenceCode

		public string ReferenceCode
		{
			get { return m_ReferenceCode ; }
			set { m_ReferenceCode = value; }
		}
		#endregion
		#region SGN

		public string SGN
		{
			get { return m_SGN ; }
			set { m_SGN = value; }
		}
		#endregion

		#region Constructors
		public AmReferenceDataObject(AmReference copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Position) m_Position = copyFrom.Position;
			if (!copyFrom.IsNull.ReferenceCode) m_ReferenceCode = copyFrom.ReferenceCode;
			if (!copyFrom.IsNull.SGN) m_SGN = copyFrom.SGN;
		}

		public AmReferenceDataObject()
		{
		}
		#endregion

		/// <summary>
		/// Writes the identifier through copyTo.OID and then the five text fields, without checking
		/// any IsNull state.
		/// </summary>
		public void CopyBack(AmReference copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Country = m_Country;
			copyTo.Description = m_Description;
			copyTo.Position = m_Position;
			copyTo.ReferenceCode = m_ReferenceCode;
			copyTo.SGN = m_SGN;
		}
	}
	#endregion
}

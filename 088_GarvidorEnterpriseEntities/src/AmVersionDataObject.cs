/*
 * Copies an AmVersion record's country, description and version code, reading only values whose
 * IsNull flag is clear. CopyBack writes them back with the identifier. A value unset on the way in
 * leaves null here and is written out as null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AmVersionDataObject
	[Serializable()]
	public class AmVersionDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private string m_Country;
		private string m_Description;
		/// <summary>
		/// Text rather than a number, so it is copied without parsing or comparison.
		/// </summary>
		private string m_VersionCode;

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
		#region VersionCode

		public string VersionCode
		{
			get { return m_VersionCode ; }
			set { m_VersionCode = value; }
		}
		#endregion

		#region Constructors
		public AmVersionDataObject(AmVersion copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.VersionCode) m_VersionCode = copyFrom.VersionCode;
		}

		/// <summary>
		/// Every field starts at its default: Guid.Empty for OBID and null for the strings.
		/// </summary>
		public AmVersionDataObject()
		{
		}
		#endregion

		public void CopyBack(AmVersion copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Country = m_Country;
			copyTo.Description = m_Description;
			copyTo.VersionCode = m_VersionCode;
		}
	}
	#endregion
}

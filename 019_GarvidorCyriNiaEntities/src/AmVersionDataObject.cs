/*
 * Carries one vehicle version record as a serializable object: its country, description, version
 * code, creation and update times and status. The copying constructor takes each value whose
 * IsNull flag is false, and the properties allow edits. CopyBack writes all six and the identifier
 * into a target version record.
 */
using System;

namespace Garvidor.CyriNia.Entities
{
	[Serializable()]
	public class AmVersionDataObject
	{
		#region Member Variables


		Guid m_OBID = Guid.Empty;

		string m_Country;
		/// <summary>
		/// Uncopied date fields hold DateTime.MinValue and an uncopied Status holds false, and
		/// CopyBack writes both back.
		/// </summary>
		DateTime m_DateCreated;
		DateTime m_DateUpdated;
		string m_Description;
		bool m_Status;
		string m_VersionCode;


		#endregion Member Variables

		#region Constructors

		/// <summary>
		/// A null copyFrom throws when its OBID is read; otherwise each copy is guarded by the
		/// matching IsNull flag.
		/// </summary>
		public AmVersionDataObject(AmVersion copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (! copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (! copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (! copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (! copyFrom.IsNull.VersionCode) m_VersionCode = copyFrom.VersionCode;
			if (! copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (! copyFrom.IsNull.Status) m_Status = copyFrom.Status;

		}

		/// <summary>
		/// Creates an object with Guid.Empty and default fields, for filling through the
		/// properties.
		/// </summary>
		public AmVersionDataObject()
		{
		}


		#endregion Constructors

		#region CopyBack

		/// <summary>
		/// Copy the data back into the original business object
		/// </summary>
		/// <param name="copyTo">The object to copy into</param>
		public void CopyBack(AmVersion copyTo)
		{
			// Every field of the target is overwritten, in the same order the constructor reads
			// them.
			copyTo.OID.OBID = m_OBID;

			copyTo.Country = m_Country;
			copyTo.DateUpdated = m_DateUpdated;
			copyTo.Description = m_Description;
			copyTo.VersionCode = m_VersionCode;
			copyTo.DateCreated = m_DateCreated;
			copyTo.Status = m_Status;
		}
		#endregion CopyBack

		#region Methods

		#endregion Methods

		#region Properties

		public string Country
		{
			get { return m_Country; }
			set { m_Country = value; }
		}

		public DateTime DateCreated
		{
			get { return m_DateCreated; }
			set { m_DateCreated = value; }
		}

		public DateTime DateUpdated
		{
			get { return m_DateUpdated; }
			set { m_DateUpdated = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public bool Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}

		public string VersionCode
		{
			get { return m_VersionCode; }
			set { m_VersionCode = value; }
		}



		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#endregion Properties


	} // end of class AmVersionDataObject
} // end of namespace Garvidor.CyriNia.Entities

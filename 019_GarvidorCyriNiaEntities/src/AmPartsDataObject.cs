/*
 * Carries one catalogue part record as a serializable object: country, creation and update times,
 * description, position, reference code, SGN, option code and status. Values enter through the
 * copying constructor, which honours the record's IsNull flags, and may be changed through the
 * properties. They leave through CopyBack, which overwrites every field of a target record and its
 * identifier.
 */
using System;

namespace Garvidor.CyriNia.Entities
{
	[Serializable()]
	public class AmPartsDataObject
	{
		#region Member Variables


		Guid m_OBID = Guid.Empty;

		string m_Country;
		/// <summary>
		/// Creation and update times stay DateTime.MinValue when the source flags them null.
		/// </summary>
		DateTime m_DateCreated;
		DateTime m_DateUpdated;
		string m_Description;
		string m_OptionCode;
		string m_Position;
		string m_ReferenceCode;
		string m_SGN;
		/// <summary>
		/// Status defaults to false, so a null status and a false one look the same after copying.
		/// </summary>
		bool m_Status;


		#endregion Member Variables

		#region Constructors

		/// <summary>
		/// Only fields with a clear IsNull flag are copied; a null copyFrom throws on the OBID
		/// read.
		/// </summary>
		public AmPartsDataObject(AmParts copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (! copyFrom.IsNull.Country) m_Country = copyFrom.Country;
			if (! copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if (! copyFrom.IsNull.DateUpdated) m_DateUpdated = copyFrom.DateUpdated;
			if (! copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (! copyFrom.IsNull.Position) m_Position = copyFrom.Position;
			if (! copyFrom.IsNull.ReferenceCode) m_ReferenceCode = copyFrom.ReferenceCode;
			if (! copyFrom.IsNull.SGN) m_SGN = copyFrom.SGN;
			if (! copyFrom.IsNull.OptionCode) m_OptionCode = copyFrom.OptionCode;
			if (! copyFrom.IsNull.Status) m_Status = copyFrom.Status;

		}

		public AmPartsDataObject()
		{
		}


		#endregion Constructors

		#region CopyBack

		/// <summary>
		/// Copy the data back into the original business object
		/// </summary>
		/// <param name="copyTo">The object to copy into</param>
		public void CopyBack(AmParts copyTo)
		{
			// No step checks null flags on the way out, so defaults left by the constructor, such
			// as MinValue dates, are written as real values.
			copyTo.OID.OBID = m_OBID;

			copyTo.Country = m_Country;
			copyTo.DateCreated = m_DateCreated;
			copyTo.DateUpdated = m_DateUpdated;
			copyTo.Description = m_Description;
			copyTo.Position = m_Position;
			copyTo.ReferenceCode = m_ReferenceCode;
			copyTo.SGN = m_SGN;
			copyTo.OptionCode = m_OptionCode;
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

		public string OptionCode
		{
			get { return m_OptionCode; }
			set { m_OptionCode = value; }
		}

		public string Position
		{
			get { return m_Position; }
			set { m_Position = value; }
		}

		public string ReferenceCode
		{
			get { return m_ReferenceCode; }
			set { m_ReferenceCode = value; }
		}

		public string SGN
		{
			get { return m_SGN; }
			set { m_SGN = value; }
		}

		public bool Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}



		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#endregion Properties


	} // end of class AmPartsDataObject
} // end of namespace Garvidor.CyriNia.Entities

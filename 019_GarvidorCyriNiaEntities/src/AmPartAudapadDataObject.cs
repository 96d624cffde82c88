/*
 * Carries one part record as a serializable copy of the business object: its index, guide number,
 * description, BG, zone, subzone, reference price and help text. Construction copies every field
 * whose IsNull flag is false and leaves the rest at defaults. CopyBack writes all of them and the
 * identifier into a target record.
 */
using System;

namespace Garvidor.CyriNia.Entities
{
	[Serializable()]
	public class AmPartAudapadDataObject
	{
		#region Member Variables


		Guid m_OBID = Guid.Empty;

		string m_BG;
		string m_Description;
		string m_GuideNumber;
		string m_HelpText;
		/// <summary>
		/// PIndex and ReferencePrice are value types, so a null source leaves 0 and 0.0 and
		/// CopyBack sends those numbers back.
		/// </summary>
		int m_PIndex;
		double m_ReferencePrice;
		string m_Subzone;
		string m_Zone;


		#endregion Member Variables

		#region Constructors

		/// <summary>
		/// A null copyFrom throws NullReferenceException when OBID is read, before any field is
		/// copied.
		/// </summary>
		public AmPartAudapadDataObject(AmPartAudapad copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (! copyFrom.IsNull.PIndex) m_PIndex = copyFrom.PIndex;
			if (! copyFrom.IsNull.GuideNumber) m_GuideNumber = copyFrom.GuideNumber;
			if (! copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (! copyFrom.IsNull.BG) m_BG = copyFrom.BG;
			if (! copyFrom.IsNull.Zone) m_Zone = copyFrom.Zone;
			if (! copyFrom.IsNull.Subzone) m_Subzone = copyFrom.Subzone;
			if (! copyFrom.IsNull.ReferencePrice) m_ReferencePrice = copyFrom.ReferencePrice;
			if (! copyFrom.IsNull.HelpText) m_HelpText = copyFrom.HelpText;

		}

		/// <summary>
		/// Yields an object with Guid.Empty as its identifier and all fields unset.
		/// </summary>
		public AmPartAudapadDataObject()
		{
		}


		#endregion Constructors

		#region CopyBack

		/// <summary>
		/// Copy the data back into the original business object
		/// </summary>
		/// <param name="copyTo">The object to copy into</param>
		public void CopyBack(AmPartAudapad copyTo)
		{
			// Overwrites all eight fields of the target whether or not they were null in the
			// record this object came from.
			copyTo.OID.OBID = m_OBID;

			copyTo.PIndex = m_PIndex;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.Description = m_Description;
			copyTo.BG = m_BG;
			copyTo.Zone = m_Zone;
			copyTo.Subzone = m_Subzone;
			copyTo.ReferencePrice = m_ReferencePrice;
			copyTo.HelpText = m_HelpText;
		}
		#endregion CopyBack

		#region Methods

		#endregion Methods

		#region Properties

		public string BG
		{
			get { return m_BG; }
			set { m_BG = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public string GuideNumber
		{
			get { return m_GuideNumber; }
			set { m_GuideNumber = value; }
		}

		public string HelpText
		{
			get { return m_HelpText; }
			set { m_HelpText = value; }
		}

		public int PIndex
		{
			get { return m_PIndex; }
			set { m_PIndex = value; }
		}

		public double ReferencePrice
		{
			get { return m_ReferencePrice; }
			set { m_ReferencePrice = value; }
		}

		public string Subzone
		{
			get { return m_Subzone; }
			set { m_Subzone = value; }
		}

		public string Zone
		{
			get { return m_Zone; }
			set { m_Zone = value; }
		}



		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#endregion Properties


	} // end of class AmPartAudapadDataObject
} // end of namespace Garvidor.CyriNia.Entities

/*
 * Copies one salvage checklist entry's notes and chosen vehicle part option, both strings, between
 * an AoSlvgChecklist and a serializable object.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoSlvgChecklistDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private string m_Notes;
		private string m_VehiclePartOption;

		/// <summary>
		/// Either string stays null when the source marks it null.
		/// </summary>
		public AoSlvgChecklistDataObject(AoSlvgChecklist copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
			if (!copyFrom.IsNull.VehiclePartOption) m_VehiclePartOption = copyFrom.VehiclePartOption;
		}
		public AoSlvgChecklistDataObject()
		{
		}

		/// <summary>
		/// Writes both strings and the identifier back into copyTo unconditionally.
		/// </summary>
		public void CopyBack(AoSlvgChecklist copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.Notes = m_Notes;
			copyTo.VehiclePartOption = m_VehiclePartOption;
		}

		public string Notes
		{
			get { return m_Notes; }
			set { m_Notes = value; }
		}

		public string VehiclePartOption
		{
			get { return m_VehiclePartOption; }
			set { m_VehiclePartOption = value; }
		}

	}
}

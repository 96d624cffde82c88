/*
 * Carries a surveyor's identifier and name; the constructor copies them from an AoSurveyor and
 * CopyBack writes them back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoSurveyorDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private string m_Name;

		/// <summary>
		/// A null Name stays null, and CopyBack writes it back as null.
		/// </summary>
		public AoSurveyorDataObject(AoSurveyor copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
		}
		public AoSurveyorDataObject()
		{
		}

		public void CopyBack(AoSurveyor copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.Name = m_Name;
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

	}
}

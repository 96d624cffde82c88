/*
 * Carries one vehicle configuration record (body, engine, gearbox, fabrication month and year,
 * model year and several catalogue codes) as a plain serializable object. The copying constructor
 * pulls values out of the business record, checking its IsNull flags field by field. CopyBack
 * pushes every value into a target record with no checks. A round trip goes constructor, optional
 * edits through the properties, then CopyBack, and fields that were null on the way in come back
 * as their type defaults.
 */
using System;

namespace Garvidor.CyriNia.Entities
{
	/// <summary>
	/// Marked Serializable, so every private field travels when the object is serialized, including
	/// the identifier. The properties are plain pass-throughs with no validation or change
	/// tracking.
	/// </summary>
	[Serializable()]
	public class AmModAudapadDataObject
	{
		#region Member Variables


		/// <summary>
		/// Starts as Guid.Empty and stays so when the parameterless constructor is used, so
		/// CopyBack from such an object writes an empty identifier to the target.
		/// </summary>
		Guid m_OBID = Guid.Empty;

		int m_AnoFab;
		int m_AnoMod;
		string m_ClassEfenabrave;
		string m_CodCarroc;
		string m_CodFenaSeg;
		string m_CodFipe;
		string m_CodMotor;
		string m_CodPuerto;
		string m_CodTau;
		string m_CodTrans;
		string m_CombFipe;
		string m_DescCarroc;
		string m_DescFab;
		string m_DescMotor;
		string m_DescTrans;
		int m_MesFab;
		string m_OpcaoAno;
		string m_OpcionsExtra;


		#endregion Member Variables

		#region Constructors

		/// <summary>
		/// Throws NullReferenceException if copyFrom is null, since the first step reads its OBID.
		/// </summary>
		public AmModAudapadDataObject(AmModAudapad copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// Each field is copied only when the record's IsNull flag for it is false; otherwise
			// the field keeps its default, which is null for the strings.
			if (! copyFrom.IsNull.CodCarroc) m_CodCarroc = copyFrom.CodCarroc;
			if (! copyFrom.IsNull.DescCarroc) m_DescCarroc = copyFrom.DescCarroc;
			if (! copyFrom.IsNull.CodMotor) m_CodMotor = copyFrom.CodMotor;
			if (! copyFrom.IsNull.DescMotor) m_DescMotor = copyFrom.DescMotor;
			if (! copyFrom.IsNull.CodTrans) m_CodTrans = copyFrom.CodTrans;
			if (! copyFrom.IsNull.DescTrans) m_DescTrans = copyFrom.DescTrans;
			if (! copyFrom.IsNull.OpcaoAno) m_OpcaoAno = copyFrom.OpcaoAno;
			if (! copyFrom.IsNull.OpcionsExtra) m_OpcionsExtra = copyFrom.OpcionsExtra;
			// For the int fields a null source leaves 0, so a record with MesFab null yields
			// MesFab 0, which looks the same here as a stored 0.
			if (! copyFrom.IsNull.MesFab) m_MesFab = copyFrom.MesFab;
			if (! copyFrom.IsNull.AnoFab) m_AnoFab = copyFrom.AnoFab;
			if (! copyFrom.IsNull.DescFab) m_DescFab = copyFrom.DescFab;
			if (! copyFrom.IsNull.AnoMod) m_AnoMod = copyFrom.AnoMod;
			if (! copyFrom.IsNull.CodFipe) m_CodFipe = copyFrom.CodFipe;
			if (! copyFrom.IsNull.CombFipe) m_CombFipe = copyFrom.CombFipe;
			if (! copyFrom.IsNull.CodPuerto) m_CodPuerto = copyFrom.CodPuerto;
			if (! copyFrom.IsNull.CodFenaSeg) m_CodFenaSeg = copyFrom.CodFenaSeg;
			if (! copyFrom.IsNull.CodTau) m_CodTau = copyFrom.CodTau;
			if (! copyFrom.IsNull.ClassEfenabrave) m_ClassEfenabrave = copyFrom.ClassEfenabrave;

		}

		/// <summary>
		/// Leaves all fields at their defaults, including an empty OBID, for callers to fill
		/// through the properties.
		/// </summary>
		public AmModAudapadDataObject()
		{
		}


		#endregion Constructors

		#region CopyBack

		/// <summary>
		/// Copy the data back into the original business object
		/// </summary>
		/// <param name="copyTo">The object to copy into</param>
		public void CopyBack(AmModAudapad copyTo)
		{
			// The identifier is written through the target's OID object, while the constructor
			// read it from OBID directly.
			copyTo.OID.OBID = m_OBID;

			// Every field is assigned with no null check, so a string skipped by the constructor
			// is written back as null and an int as 0.
			copyTo.CodCarroc = m_CodCarroc;
			copyTo.DescCarroc = m_DescCarroc;
			copyTo.CodMotor = m_CodMotor;
			copyTo.DescMotor = m_DescMotor;
			copyTo.CodTrans = m_CodTrans;
			copyTo.DescTrans = m_DescTrans;
			copyTo.OpcaoAno = m_OpcaoAno;
			copyTo.OpcionsExtra = m_OpcionsExtra;
			copyTo.MesFab = m_MesFab;
			copyTo.AnoFab = m_AnoFab;
			copyTo.DescFab = m_DescFab;
			copyTo.AnoMod = m_AnoMod;
			copyTo.CodFipe = m_CodFipe;
			copyTo.CombFipe = m_CombFipe;
			copyTo.CodPuerto = m_CodPuerto;
			copyTo.CodFenaSeg = m_CodFenaSeg;
			copyTo.CodTau = m_CodTau;
			copyTo.ClassEfenabrave = m_ClassEfenabrave;
		}
		#endregion CopyBack

		#region Methods

		#endregion Methods

		#region Properties

		public int AnoFab
		{
			get { return m_AnoFab; }
			set { m_AnoFab = value; }
		}

		public int AnoMod
		{
			get { return m_AnoMod; }
			set { m_AnoMod = value; }
		}

		public string ClassEfenabrave
		{
			get { return m_ClassEfenabrave; }
			set { m_ClassEfenabrave = value; }
		}

		public string CodCarroc
		{
			get { return m_CodCarroc; }
			set { m_CodCarroc = value; }
		}

		public string CodFenaSeg
		{
			get { return m_CodFenaSeg; }
			set { m_CodFenaSeg = value; }
		}

		public string CodFipe
		{
			get { return m_CodFipe; }
			set { m_CodFipe = value; }
		}

		public string CodMotor
		{
			get { return m_CodMotor; }
			set { m_CodMotor = value; }
		}

		public string CodPuerto
		{
			get { return m_CodPuerto; }
			set { m_CodPuerto = value; }
		}

		public string CodTau
		{
			get { return m_CodTau; }
			set { m_CodTau = value; }
		}

		public string CodTrans
		{
			get { return m_CodTrans; }
			set { m_CodTrans = value; }
		}

		public string CombFipe
		{
			get { return m_CombFipe; }
			set { m_CombFipe = value; }
		}

		public string DescCarroc
		{
			get { return m_DescCarroc; }
			set { m_DescCarroc = value; }
		}

		public string DescFab
		{
			get { return m_DescFab; }
			set { m_DescFab = value; }
		}

		public string DescMotor
		{
			get { return m_DescMotor; }
			set { m_DescMotor = value; }
		}

		public string DescTrans
		{
			get { return m_DescTrans; }
			set { m_DescTrans = value; }
		}

		public int MesFab
		{
			get { return m_MesFab; }
			set { m_MesFab = value; }
		}

		public string OpcaoAno
		{
			get { return m_OpcaoAno; }
			set { m_OpcaoAno = value; }
		}

		public string OpcionsExtra
		{
			get { return m_OpcionsExtra; }
			set { m_OpcionsExtra = value; }
		}



		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#endregion Properties


	} // end of class AmModAudapadDataObject
} // end of namespace Garvidor.CyriNia.Entities

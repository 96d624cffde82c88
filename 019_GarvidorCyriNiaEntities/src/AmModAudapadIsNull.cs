/*
 * Exposes eighteen columns of an attribute table as null flags. The constructor hands the table to
 * IsNullHelper. Each property then looks up a fixed key in the inherited m_Attributes and returns
 * true only when that entry's Value is null. The class holds no state and does no caching, so
 * repeated reads follow whatever the table currently contains. The property names are used as keys
 * exactly as written.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmModAudapadIsNull : IsNullHelper
	{		
		/// <summary>
		/// Only forwards the table, and no keys are checked for presence when the object is built.
		/// </summary>
		public AmModAudapadIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool AnoFab
		{
			get { return m_Attributes["AnoFab"].Value == null; }
		}

		public bool AnoMod
		{
			get { return m_Attributes["AnoMod"].Value == null; }
		}

		public bool ClassEfenabrave
		{
			get { return m_Attributes["ClassEfenabrave"].Value == null; }
		}

		public bool CodCarroc
		{
			get { return m_Attributes["CodCarroc"].Value == null; }
		}

		public bool CodFenaSeg
		{
			get { return m_Attributes["CodFenaSeg"].Value == null; }
		}

		public bool CodFipe
		{
			get { return m_Attributes["CodFipe"].Value == null; }
		}

		public bool CodMotor
		{
			get { return m_Attributes["CodMotor"].Value == null; }
		}

		public bool CodPuerto
		{
			get { return m_Attributes["CodPuerto"].Value == null; }
		}

		public bool CodTau
		{
			get { return m_Attributes["CodTau"].Value == null; }
		}

		public bool CodTrans
		{
			get { return m_Attributes["CodTrans"].Value == null; }
		}

		public bool CombFipe
		{
			get { return m_Attributes["CombFipe"].Value == null; }
		}

		public bool DescCarroc
		{
			get { return m_Attributes["DescCarroc"].Value == null; }
		}

		public bool DescFab
		{
			get { return m_Attributes["DescFab"].Value == null; }
		}

		public bool DescMotor
		{
			get { return m_Attributes["DescMotor"].Value == null; }
		}

		public bool DescTrans
		{
			get { return m_Attributes["DescTrans"].Value == null; }
		}

		/// <summary>
		/// Like every getter here, it reports absence only and never the stored number or text.
		/// </summary>
		public bool MesFab
		{
			get { return m_Attributes["MesFab"].Value == null; }
		}

		public bool OpcaoAno
		{
			get { return m_Attributes["OpcaoAno"].Value == null; }
		}

		public bool OpcionsExtra
		{
			get { return m_Attributes["OpcionsExtra"].Value == null; }
		}
		
	}
}

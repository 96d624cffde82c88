/*
 * Holds six paint and panel figures and an OBID copied from a Totals entity, in a serializable
 * form that can be passed around apart from the entity. Construction from an entity copies only
 * the fields that are not null. CopyBack writes all six figures and the identifier onto a target
 * Totals. The percentages and paint amounts are stored as given and never derived from each other
 * here.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class TotalsDataObject
	{
	#region Fields

		/// <summary>
		/// Each figure defaults to 0 and stays 0 when the source field is null; for example,
		/// PanelSize null with PercentTTS 50 gives PanelSize 0 and PercentTTS 50.
		/// </summary>
		private double m_OpinionCorProt;
		private double m_OpinionPaintMaterials;
		private double m_PanelSize;
		private double m_PercentOpinion;
		private double m_PercentTTS;
		private double m_TTSPaintMaterials;

        private Guid m_OBID = Guid.Empty;        
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
	#endregion	// Fields

	#region Constructors

		/// <summary>
		/// Throws NullReferenceException on a null copyFrom, because OBID is read before any field
		/// check.
		/// </summary>
		public TotalsDataObject(Totals copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.OpinionCorProt) m_OpinionCorProt = copyFrom.OpinionCorProt;
			if (!copyFrom.IsNull.OpinionPaintMaterials) m_OpinionPaintMaterials = copyFrom.OpinionPaintMaterials;
			if (!copyFrom.IsNull.PanelSize) m_PanelSize = copyFrom.PanelSize;
			if (!copyFrom.IsNull.PercentOpinion) m_PercentOpinion = copyFrom.PercentOpinion;
			if (!copyFrom.IsNull.PercentTTS) m_PercentTTS = copyFrom.PercentTTS;
			if (!copyFrom.IsNull.TTSPaintMaterials) m_TTSPaintMaterials = copyFrom.TTSPaintMaterials;
		}

		public TotalsDataObject()
		{
		}

		/// <summary>
		/// Overwrites all six fields on copyTo, so any figure skipped as null on the way in is
		/// written back as 0. The identifier goes to copyTo.OID.OBID.
		/// </summary>
		public void CopyBack(Totals copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.OpinionCorProt = m_OpinionCorProt;
			copyTo.OpinionPaintMaterials = m_OpinionPaintMaterials;
			copyTo.PanelSize = m_PanelSize;
			copyTo.PercentOpinion = m_PercentOpinion;
			copyTo.PercentTTS = m_PercentTTS;
			copyTo.TTSPaintMaterials = m_TTSPaintMaterials;
		}
	#endregion	// Constructors

	#region Properties

		public double OpinionCorProt
		{
			get { return m_OpinionCorProt; }
			set { m_OpinionCorProt = value; }
		}
		public double OpinionPaintMaterials
		{
			get { return m_OpinionPaintMaterials; }
			set { m_OpinionPaintMaterials = value; }
		}
		public double PanelSize
		{
			get { return m_PanelSize; }
			set { m_PanelSize = value; }
		}
		public double PercentOpinion
		{
			get { return m_PercentOpinion; }
			set { m_PercentOpinion = value; }
		}
		public double PercentTTS
		{
			get { return m_PercentTTS; }
			set { m_PercentTTS = value; }
		}
		public double TTSPaintMaterials
		{
			get { return m_TTSPaintMaterials; }
			set { m_TTSPaintMaterials = value; }
		}
	#endregion	// Properties

	}	//	class TotalsDataObject
}

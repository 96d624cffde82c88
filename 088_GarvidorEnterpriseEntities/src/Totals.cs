/*
 * Holds six Double figures (OpinionCorProt, OpinionPaintMaterials, PanelSize, PercentOpinion,
 * PercentTTS, TTSPaintMaterials) in the base class's name-keyed Attributes collection. The
 * declared ATCalculation association has no property here. The constructor registers all six
 * before building the IsNull helper over them, and each property only stores or returns its own
 * entry.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Contracts;



namespace Garvidor.Enterprise.Entities
{
	[
		Serializable, 
		PersistenceInfo("OBID", "ATVTOT"), 
		Association("Totals", "ATCalculation", 1, AggregationType.None, false)
	]
	public class Totals : DocumentEntity
	{
		private TotalsIsNull m_IsNull;
		public TotalsIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("OpinionCorProt", 0, typeof(Double));
			AddAttributeInfo("OpinionPaintMaterials", 0, typeof(Double));
			AddAttributeInfo("PanelSize", 0, typeof(Double));
			AddAttributeInfo("PercentOpinion", 0, typeof(Double));
			AddAttributeInfo("PercentTTS", 0, typeof(Double));
			AddAttributeInfo("TTSPaintMaterials", 0, typeof(Double));
		}

		public Totals()
		{
			InitialiseAttributes();
			m_IsNull = new TotalsIsNull(Attributes);
		}

		#region Public Properties

		public Double OpinionCorProt
		{
			get
			{
				// Unboxing throws on a null entry or on any boxed type other than Double; for
				// example, a stored Int32 3 does not read back as 3.0.
				return ((Double)(Attributes["OpinionCorProt"].Value));
			}
			set
			{
				Attributes["OpinionCorProt"].Value = value;
			}
		}

		public Double OpinionPaintMaterials
		{
			get
			{
				return ((Double)(Attributes["OpinionPaintMaterials"].Value));
			}
			set
			{
				Attributes["OpinionPaintMaterials"].Value = value;
			}
		}

		public Double PanelSize
		{
			get
			{
				return ((Double)(Attributes["PanelSize"].Value));
			}
			set
			{
				Attributes["PanelSize"].Value = value;
			}
		}

		public Double PercentOpinion
		{
			get
			{
				// The percentages are kept exactly as set. Nothing here converts between a
				// fraction such as 0.25 and 25, so readers and writers must agree on the scale.
				return ((Double)(Attributes["PercentOpinion"].Value));
			}
			set
			{
				Attributes["PercentOpinion"].Value = value;
			}
		}

		public Double PercentTTS
		{
			get
			{
				return ((Double)(Attributes["PercentTTS"].Value));
			}
			set
			{
				Attributes["PercentTTS"].Value = value;
			}
		}

		public Double TTSPaintMaterials
		{
			get
			{
				return ((Double)(Attributes["TTSPaintMaterials"].Value));
			}
			set
			{
				Attributes["TTSPaintMaterials"].Value = value;
			}
		}
		#endregion



		#region Public Constants

		#endregion

	
		#region Public Constants
		
		/// <summary>
		/// These keys repeat the literals in InitialiseAttributes and in the properties, and must
		/// change together with them.
		/// </summary>
		public static class Attribute
		{
			public const String OpinionCorProt = "OpinionCorProt";
			public const String OpinionPaintMaterials = "OpinionPaintMaterials";
			public const String PanelSize = "PanelSize";
			public const String PercentOpinion = "PercentOpinion";
			public const String PercentTTS = "PercentTTS";
			public const String TTSPaintMaterials = "TTSPaintMaterials";
		}
	
		#endregion

	}
}

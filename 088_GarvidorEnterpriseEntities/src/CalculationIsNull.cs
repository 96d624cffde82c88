/*
 * Reports, for each stored calculation field, whether that field currently holds no value. The
 * constructor passes the attribute table to IsNullHelper, and every property reads m_Attributes
 * from there under a key spelled exactly like the property's own name. A property returns true
 * only when that entry's Value is null. Nothing is cached in this class, so each read runs the
 * lookup again. Callers can therefore check a flag at any point and get the table's current state.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an CalculationIsNull.
	/// 
	/// This class provides access to the CalculationIsNull itself and its Attributes
	/// 
	/// Date: 08/09/2004
	/// Time 09:28:34
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class CalculationIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public CalculationIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The flag is only as correct as its key string. If the property is renamed but the
		/// literal is not, or the other way round, the getter tests some other entry.
		/// </summary>
		public bool ZendarexTargetId
		{
			get { return m_Attributes["ZendarexTargetId"].Value == null; }
		}
		
		/// <summary>
		/// Dates follow the same rule as every other field. Any stored date, whatever its value,
		/// gives false, and only a null Value gives true.
		/// </summary>
		public bool CalculationDate
		{
			get { return m_Attributes["CalculationDate"].Value == null; }
		}
		
		/// <summary>
		/// The same name also appears in CalculationHistoryIsNull, but this getter answers only for
		/// the table handed to this instance's constructor.
		/// </summary>
		public bool CalculationType
		{
			get { return m_Attributes["CalculationType"].Value == null; }
		}
		
		public bool CalcVersion
		{
			get { return m_Attributes["CalcVersion"].Value == null; }
		}
		
		public bool ClassRelease
		{
			get { return m_Attributes["ClassRelease"].Value == null; }
		}
		
		public bool CompleteReport
		{
			get { return m_Attributes["CompleteReport"].Value == null; }
		}
		
		public bool CorrProtection01WU
		{
			get { return m_Attributes["CorrProtection01WU"].Value == null; }
		}
		
		public bool CorrProtection02WU
		{
			get { return m_Attributes["CorrProtection02WU"].Value == null; }
		}
		
		public bool DepVATAmount
		{
			get { return m_Attributes["DepVATAmount"].Value == null; }
		}
		
		public bool DmgNotCoveredWU
		{
			get { return m_Attributes["DmgNotCoveredWU"].Value == null; }
		}
		
		public bool EngineTypeText
		{
			get { return m_Attributes["EngineTypeText"].Value == null; }
		}
		
		/// <summary>
		/// True here means only that nothing is stored under the key. It does not by itself say
		/// anything about how the calculation turned out.
		/// </summary>
		public bool ErrorCode
		{
			get { return m_Attributes["ErrorCode"].Value == null; }
		}
		
		public bool ErrorOptionCode
		{
			get { return m_Attributes["ErrorOptionCode"].Value == null; }
		}
		
		public bool EstimateWU
		{
			get { return m_Attributes["EstimateWU"].Value == null; }
		}
		
		/// <summary>
		/// A zero amount is still a value, so an excess of 0 makes this false. True means the
		/// amount is absent, not that it is zero.
		/// </summary>
		public bool ExcessAmt
		{
			get { return m_Attributes["ExcessAmt"].Value == null; }
		}
		
		public bool GrandTotalAfterExcessAmt
		{
			get { return m_Attributes["GrandTotalAfterExcessAmt"].Value == null; }
		}
		
		public bool GrandTotalExcludingVAT
		{
			get { return m_Attributes["GrandTotalExcludingVAT"].Value == null; }
		}
		
		public bool GrandTotalIncludingVAT
		{
			get { return m_Attributes["GrandTotalIncludingVAT"].Value == null; }
		}
		
		/// <summary>
		/// The labour-class flags run in WH and WU pairs for class numbers 1 through 6, which is
		/// twelve getters in all. Each one has its own key, so one member of a pair can be null
		/// while the other holds a value.
		/// </summary>
		public bool LabourClass1WH
		{
			get { return m_Attributes["LabourClass1WH"].Value == null; }
		}
		
		public bool LabourClass1WU
		{
			get { return m_Attributes["LabourClass1WU"].Value == null; }
		}
		
		public bool LabourClass2WH
		{
			get { return m_Attributes["LabourClass2WH"].Value == null; }
		}
		
		public bool LabourClass2WU
		{
			get { return m_Attributes["LabourClass2WU"].Value == null; }
		}
		
		public bool LabourClass3WH
		{
			get { return m_Attributes["LabourClass3WH"].Value == null; }
		}
		
		public bool LabourClass3WU
		{
			get { return m_Attributes["LabourClass3WU"].Value == null; }
		}
		
		public bool LabourClass4WH
		{
			get { return m_Attributes["LabourClass4WH"].Value == null; }
		}
		
		public bool LabourClass4WU
		{
			get { return m_Attributes["LabourClass4WU"].Value == null; }
		}
		
		public bool LabourClass5WH
		{
			get { return m_Attributes["LabourClass5WH"].Value == null; }
		}
		
		public bool LabourClass5WU
		{
			get { return m_Attributes["LabourClass5WU"].Value == null; }
		}
		
		public bool LabourClass6WH
		{
			get { return m_Attributes["LabourClass6WH"].Value == null; }
		}
		
		public bool LabourClass6WU
		{
			get { return m_Attributes["LabourClass6WU"].Value == null; }
		}
		
		/// <summary>
		/// Each VAT amount and its matching percentage are tested separately. For example,
		/// LabourVATAmount can be false while LabourVATPcnt is true.
		/// </summary>
		public bool LabourVATAmount
		{
			get { return m_Attributes["LabourVATAmount"].Value == null; }
		}
		
		public bool LabourVATPcnt
		{
			get { return m_Attributes["LabourVATPcnt"].Value == null; }
		}
		
		public bool ManufacturerText
		{
			get { return m_Attributes["ManufacturerText"].Value == null; }
		}
		
		public bool MaterialVATAmount
		{
			get { return m_Attributes["MaterialVATAmount"].Value == null; }
		}
		
		public bool MaterialVATPcnt
		{
			get { return m_Attributes["MaterialVATPcnt"].Value == null; }
		}
		
		public bool ModelText
		{
			get { return m_Attributes["ModelText"].Value == null; }
		}
		
		public bool NonPaintTimeBasis
		{
			get { return m_Attributes["NonPaintTimeBasis"].Value == null; }
		}
		
		public bool PaintMatVATAmount
		{
			get { return m_Attributes["PaintMatVATAmount"].Value == null; }
		}
		
		public bool PaintMatVATPcnt
		{
			get { return m_Attributes["PaintMatVATPcnt"].Value == null; }
		}
		
		public bool PaintTimeBasis
		{
			get { return m_Attributes["PaintTimeBasis"].Value == null; }
		}
		
		public bool PaintTypeText
		{
			get { return m_Attributes["PaintTypeText"].Value == null; }
		}
		
		public bool PartPriceDate
		{
			get { return m_Attributes["PartPriceDate"].Value == null; }
		}
		
		/// <summary>
		/// This key uses upper-case VAT, while CalculationCheckIsNull uses "PartsVatAmt". Each
		/// helper class carries its own literals, so editing one does not change the other.
		/// </summary>
		public bool PartsVATAmt
		{
			get { return m_Attributes["PartsVATAmt"].Value == null; }
		}
		
		/// <summary>
		/// Each flag prefixed with PC, from here through PCTotalPaintMatPostDisc, checks only its
		/// own key. None is derived from another, so PCTotalLabour being false says nothing about
		/// PCTotalLabPostDisc.
		/// </summary>
		public bool PCAdditionalMaterial
		{
			get { return m_Attributes["PCAdditionalMaterial"].Value == null; }
		}
		
		public bool PCGrandTotalIncVAT
		{
			get { return m_Attributes["PCGrandTotalIncVAT"].Value == null; }
		}
		
		public bool PCInsuredLiability
		{
			get { return m_Attributes["PCInsuredLiability"].Value == null; }
		}
		
		public bool PCInsurersLiability
		{
			get { return m_Attributes["PCInsurersLiability"].Value == null; }
		}
		
		public bool PCLabourOverDisc
		{
			get { return m_Attributes["PCLabourOverDisc"].Value == null; }
		}
		
		public bool PCMaterialOverDisc
		{
			get { return m_Attributes["PCMaterialOverDisc"].Value == null; }
		}
		
		public bool PCPaintMatOverDisc
		{
			get { return m_Attributes["PCPaintMatOverDisc"].Value == null; }
		}
		
		public bool PCTotalDepreciation
		{
			get { return m_Attributes["PCTotalDepreciation"].Value == null; }
		}
		
		public bool PCTotalLabIncVATDisc
		{
			get { return m_Attributes["PCTotalLabIncVATDisc"].Value == null; }
		}
		
		public bool PCTotalLabour
		{
			get { return m_Attributes["PCTotalLabour"].Value == null; }
		}
		
		public bool PCTotalLabPostDisc
		{
			get { return m_Attributes["PCTotalLabPostDisc"].Value == null; }
		}
		
		public bool PCTotalMaterial
		{
			get { return m_Attributes["PCTotalMaterial"].Value == null; }
		}
		
		public bool PCTotalMatIncVATDisc
		{
			get { return m_Attributes["PCTotalMatIncVATDisc"].Value == null; }
		}
		
		public bool PCTotalMatPostDisc
		{
			get { return m_Attributes["PCTotalMatPostDisc"].Value == null; }
		}
		
		public bool PCTotalPaintLabour
		{
			get { return m_Attributes["PCTotalPaintLabour"].Value == null; }
		}
		
		public bool PCTotalPaintMat
		{
			get { return m_Attributes["PCTotalPaintMat"].Value == null; }
		}
		
		public bool PCTotalPaintMatIncVATDisc
		{
			get { return m_Attributes["PCTotalPaintMatIncVATDisc"].Value == null; }
		}
		
		public bool PCTotalPaintMatPostDisc
		{
			get { return m_Attributes["PCTotalPaintMatPostDisc"].Value == null; }
		}
		
		public bool SubModelText
		{
			get { return m_Attributes["SubModelText"].Value == null; }
		}
		
		public bool SubTotalLabourAmt
		{
			get { return m_Attributes["SubTotalLabourAmt"].Value == null; }
		}
		
		/// <summary>
		/// TPSVersion and TTSVersion are independent entries. Either can be missing while the
		/// other, or CalcVersion, is set.
		/// </summary>
		public bool TPSVersion
		{
			get { return m_Attributes["TPSVersion"].Value == null; }
		}
		
		public bool TTSVersion
		{
			get { return m_Attributes["TTSVersion"].Value == null; }
		}
		
		public bool TyreSizeText
		{
			get { return m_Attributes["TyreSizeText"].Value == null; }
		}
		
		/// <summary>
		/// These general VAT flags are separate from the labour, material and paint-material VAT
		/// flags above, and each is tested alone.
		/// </summary>
		public bool VATAmt
		{
			get { return m_Attributes["VATAmt"].Value == null; }
		}
		
		public bool VATPcnt
		{
			get { return m_Attributes["VATPcnt"].Value == null; }
		}
		
		public bool VisualAlignmentWU
		{
			// The last getter follows the same pattern. It only compares the entry's Value with
			// null and changes nothing in the table.
			get { return m_Attributes["VisualAlignmentWU"].Value == null; }
		}

		#endregion
	}
}

/*
 * Holds one record of repair-cost amounts, percentages and totals as named entries in the
 * DocumentEntity attribute store rather than in fields of its own. The constructor first registers
 * each entry name with a value type through InitialiseAttributes, then wraps the filled store in a
 * VCGeneralCostIsNull object. Each typed property reads or writes one store entry by a string key
 * from the nested Attribute class, casting the stored object back to Currency or double. None of
 * them computes or checks a value, so totals and their parts agree only as far as the code that
 * sets them keeps them in step. The single exposed association, a list of VCRepairTypeTotals, is
 * read from base.Associated by the key in the nested Association class, while the class-level
 * attributes hand persistence and association metadata to base code.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// General Cost
	/// 
	/// PK: OBID
	/// </summary>
	[Serializable]	
	[PersistenceInfo("OBID", "VCGNCT")]
	[AssociationAttribute("VCRepairTypeTotals", 
		"VCRepairTypeTotals",
		0, 
		AggregationType.None,
		true)]
	[AssociationAttribute("VCGeneralCost", 
		"VCCalculation",
		1, 
		AggregationType.None,
		false)]
	public class VCGeneralCost:DocumentEntity
	{
		/// <summary>
		/// Assigned only in the constructor, after InitialiseAttributes has run, and never
		/// reassigned, so IsNull returns the same wrapper instance for the whole lifetime of the
		/// object.
		/// </summary>
		private VCGeneralCostIsNull m_IsNull;
		/// <summary>
		/// Hides any inherited IsNull with a typed one. Hiding is resolved by the static type, so
		/// code that holds this object as a DocumentEntity reaches the base member, not this
		/// wrapper. There is no setter, and the getter only returns the field.
		/// </summary>
		public new VCGeneralCostIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Registers every entry this entity carries with the base store, each with 0 as its second
		/// argument and the .NET type its property casts to. Each name registered here has a
		/// matching constant in the nested Attribute class and a typed property, eighty in all.
		/// Adding an entry needs all three edits, since a property whose key is missing here looks
		/// up a name the store was never given.
		/// </summary>
		private void InitialiseAttributes()
		{
			// Currency is the type for money amounts, and 71 of the 80 entries use it. Only the
			// nine registered with typeof(double) differ.
			base.AddAttributeInfo(Attribute.AdhesiveSealMatAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.BettermentDedPartsAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.BodyFillerAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.CorrProtection01Amt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.CorrProtection02Amt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DeductionAdditionalAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DeductionCAfterVatAmt, 0, typeof(Currency));
			// Keep the type given here the same as the cast in the matching getter. The getter
			// casts the stored object directly, and a cast to any other type fails with
			// InvalidCastException at run time. For example, DeductionCAfterVatPcnt is registered
			// as double and read back through (double).
			base.AddAttributeInfo(Attribute.DeductionCAfterVatPcnt, 0, typeof(double));
			base.AddAttributeInfo(Attribute.DeductionCBeforeVatAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DeductionCBeforeVatPcnt, 0, typeof(double));
			base.AddAttributeInfo(Attribute.DeductionRepairCostPC, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DeductionReusePartsAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DepFiberglassAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DepGlassAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DepMetalAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DepOtherAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DepPlasticAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DiscountPrePaidAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DiscountPrePaidPcnt, 0, typeof(double));
			base.AddAttributeInfo(Attribute.DiscountSoonPaidAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.DiscountSoonPaidPcnt, 0, typeof(double));
			base.AddAttributeInfo(Attribute.EmergencyRprAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.FixedLabourPanMechAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.FixedNonStdItemsAmt, 0, typeof(Currency));
			// HollowCavityLabour, SalvageLabour and SpecialLabour are registered as Currency like
			// the entries ending in Amt, even though their names lack that suffix.
			base.AddAttributeInfo(Attribute.HollowCavityLabour, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.HollowCavSealMatAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.IntermediateRepairCostsExVat, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.IREMaterial, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.LabourAmt2, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.LabourAmt3, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.LabourAmt4, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.LabourAmt5, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.LabourPanelMechAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.LbrAmtDecrease, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.LbrAmtIncrease, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.LbrDeductReUsePrts, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.MeasuringAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.OverAllDiscountAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.PanMechLabourDiscntAmount, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.PartsAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.PartsAmtCalmeZa, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.PartsAmtBInpart, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.PartsAmtInpart, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.PartsAmtOther, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.PartsSaving, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.PnlLabourCESSTaxAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.PnlLabourServiceTaxAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.PolishingAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.RailageAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.RepairCostAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.RepairCostIncVatBefDed, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.RustProofingAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.SalvageLabour, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.SalvagePartsAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.Savings, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.SpecialLabour, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.SubjectToCheckAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.SundryPartsAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.SundryPartsPcnt, 0, typeof(double));
			base.AddAttributeInfo(Attribute.SupplementaryWorkAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.TotalAdditionalAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.TotalAdditionalAmtIncCP, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.TotalDeductionAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.TotalExtrasAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.TotalLabourAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.TotalLabourAmtExCP, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.TotalPaintMaterialAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.TotalPartsAmt, 0, typeof(Currency));
			// The two FAK totals are registered as double, so their properties take and return
			// double, as the percentage entries do, and not Currency like the other totals.
			base.AddAttributeInfo(Attribute.TotalWUClass1FAK, 0, typeof(double));
			base.AddAttributeInfo(Attribute.TotalWUFAK, 0, typeof(double));
			base.AddAttributeInfo(Attribute.TotUBHollowCavAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.TransportCost, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.UpholsteryAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.VatAmtBefDed, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.VisualAlignmentAmt, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.WasteCollectionPaintMat, 0, typeof(Currency));
			// The waste-collection group mixes types. The two Pct entries are doubles, while the
			// paint-material, spare-parts and total entries are Currency. Nothing here links a
			// percentage to its amount, so recomputing one after changing the other is left to
			// callers.
			base.AddAttributeInfo(Attribute.WasteCollectionPctPaintMat, 0, typeof(double));
			base.AddAttributeInfo(Attribute.WasteCollectionPctSpareParts, 0, typeof(double));
			base.AddAttributeInfo(Attribute.WasteCollectionSpareParts, 0, typeof(Currency));
			base.AddAttributeInfo(Attribute.WasteCollectionTotalAmt, 0, typeof(Currency));
		}

		/// <summary>
		/// Registers the entries before creating the IsNull wrapper. Swapping the two calls would
		/// hand the wrapper the store before this class's entries were added to it.
		/// </summary>
		public VCGeneralCost()
		{
			InitialiseAttributes();
			// Passes base.Attributes, the same collection the typed properties below index into.
			m_IsNull = new VCGeneralCostIsNull(base.Attributes);
		}

		#region Attributes
		/// <summary>
		/// Each typed property is a thin view over one store entry. The getter indexes
		/// base.Attributes by the constant of the same name and casts Value, and the setter writes
		/// value back under that key. No property has its own field, and none validates or rounds,
		/// so a negative or otherwise out-of-range amount is stored exactly as given.
		/// </summary>
		public Currency AdhesiveSealMatAmt
		{
			get
			{
				// The cast assumes the entry holds a Currency. If something else was stored under
				// this key by writing to the attribute collection directly, the read throws
				// instead of converting.
				return (Currency)(base.Attributes[Attribute.AdhesiveSealMatAmt].Value);
			}

			set
			{
				// Any bookkeeping done on assignment belongs to the entry's Value setter in the
				// base store, not to this class.
				base.Attributes[Attribute.AdhesiveSealMatAmt].Value = value;
			}
		}
		public Currency BettermentDedPartsAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.BettermentDedPartsAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.BettermentDedPartsAmt].Value = value;
			}
		}
		public Currency BodyFillerAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.BodyFillerAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.BodyFillerAmt].Value = value;
			}
		}
		public Currency CorrProtection01Amt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.CorrProtection01Amt].Value);
			}

			set
			{
				base.Attributes[Attribute.CorrProtection01Amt].Value = value;
			}
		}
		public Currency CorrProtection02Amt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.CorrProtection02Amt].Value);
			}

			set
			{
				base.Attributes[Attribute.CorrProtection02Amt].Value = value;
			}
		}
		/// <summary>
		/// The deduction amounts are independent entries. TotalDeductionAmt, further down, is not
		/// computed from them here, so changing one of them does not update that total.
		/// </summary>
		public Currency DeductionAdditionalAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DeductionAdditionalAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.DeductionAdditionalAmt].Value = value;
			}
		}
		/// <summary>
		/// The C deduction comes as an amount and a percentage, both before and after VAT, and all
		/// four are stored separately. Setting DeductionCAfterVatPcnt to 10 leaves
		/// DeductionCAfterVatAmt at its old value until some other code recomputes it.
		/// </summary>
		public Currency DeductionCAfterVatAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DeductionCAfterVatAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.DeductionCAfterVatAmt].Value = value;
			}
		}
		public double DeductionCAfterVatPcnt
		{
			get
			{
				// Unboxing to double needs the stored object to be exactly a boxed double. This
				// getter and the other double getters fail with InvalidCastException on anything
				// else.
				return (double)(base.Attributes[Attribute.DeductionCAfterVatPcnt].Value);
			}

			set
			{
				base.Attributes[Attribute.DeductionCAfterVatPcnt].Value = value;
			}
		}
		public Currency DeductionCBeforeVatAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DeductionCBeforeVatAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.DeductionCBeforeVatAmt].Value = value;
			}
		}
		public double DeductionCBeforeVatPcnt
		{
			get
			{
				return (double)(base.Attributes[Attribute.DeductionCBeforeVatPcnt].Value);
			}

			set
			{
				base.Attributes[Attribute.DeductionCBeforeVatPcnt].Value = value;
			}
		}
		public Currency DeductionRepairCostPC
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DeductionRepairCostPC].Value);
			}

			set
			{
				base.Attributes[Attribute.DeductionRepairCostPC].Value = value;
			}
		}
		public Currency DeductionReusePartsAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DeductionReusePartsAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.DeductionReusePartsAmt].Value = value;
			}
		}
		/// <summary>
		/// The five Dep amounts, one per material, are separate entries, and this class keeps no
		/// sum of them.
		/// </summary>
		public Currency DepFiberglassAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DepFiberglassAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.DepFiberglassAmt].Value = value;
			}
		}
		public Currency DepGlassAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DepGlassAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.DepGlassAmt].Value = value;
			}
		}
		public Currency DepMetalAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DepMetalAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.DepMetalAmt].Value = value;
			}
		}
		public Currency DepOtherAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DepOtherAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.DepOtherAmt].Value = value;
			}
		}
		public Currency DepPlasticAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DepPlasticAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.DepPlasticAmt].Value = value;
			}
		}
		/// <summary>
		/// Discounts pair a Currency amount with a double percentage for the PrePaid and SoonPaid
		/// cases, and the pair is not kept in step here. DiscountPrePaidPcnt set to 2.5 while
		/// DiscountPrePaidAmt stays 0 is a state this class accepts without complaint.
		/// </summary>
		public Currency DiscountPrePaidAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DiscountPrePaidAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.DiscountPrePaidAmt].Value = value;
			}
		}
		public double DiscountPrePaidPcnt
		{
			get
			{
				return (double)(base.Attributes[Attribute.DiscountPrePaidPcnt].Value);
			}

			set
			{
				base.Attributes[Attribute.DiscountPrePaidPcnt].Value = value;
			}
		}
		public Currency DiscountSoonPaidAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.DiscountSoonPaidAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.DiscountSoonPaidAmt].Value = value;
			}
		}
		public double DiscountSoonPaidPcnt
		{
			get
			{
				return (double)(base.Attributes[Attribute.DiscountSoonPaidPcnt].Value);
			}

			set
			{
				base.Attributes[Attribute.DiscountSoonPaidPcnt].Value = value;
			}
		}
		public Currency EmergencyRprAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.EmergencyRprAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.EmergencyRprAmt].Value = value;
			}
		}
		public Currency FixedLabourPanMechAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.FixedLabourPanMechAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.FixedLabourPanMechAmt].Value = value;
			}
		}
		public Currency FixedNonStdItemsAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.FixedNonStdItemsAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.FixedNonStdItemsAmt].Value = value;
			}
		}
		public Currency HollowCavityLabour
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.HollowCavityLabour].Value);
			}

			set
			{
				base.Attributes[Attribute.HollowCavityLabour].Value = value;
			}
		}
		public Currency HollowCavSealMatAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.HollowCavSealMatAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.HollowCavSealMatAmt].Value = value;
			}
		}
		public Currency IntermediateRepairCostsExVat
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.IntermediateRepairCostsExVat].Value);
			}

			set
			{
				base.Attributes[Attribute.IntermediateRepairCostsExVat].Value = value;
			}
		}
		public Currency IREMaterial
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.IREMaterial].Value);
			}

			set
			{
				base.Attributes[Attribute.IREMaterial].Value = value;
			}
		}
		/// <summary>
		/// LabourAmt2 to LabourAmt5 are four separate entries, and this class registers no
		/// LabourAmt1. Code that builds the key from a number must start at 2 and stop at 5, or it
		/// asks the store for a name it was never given.
		/// </summary>
		public Currency LabourAmt2
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.LabourAmt2].Value);
			}

			set
			{
				base.Attributes[Attribute.LabourAmt2].Value = value;
			}
		}
		public Currency LabourAmt3
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.LabourAmt3].Value);
			}

			set
			{
				base.Attributes[Attribute.LabourAmt3].Value = value;
			}
		}
		public Currency LabourAmt4
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.LabourAmt4].Value);
			}

			set
			{
				base.Attributes[Attribute.LabourAmt4].Value = value;
			}
		}
		public Currency LabourAmt5
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.LabourAmt5].Value);
			}

			set
			{
				base.Attributes[Attribute.LabourAmt5].Value = value;
			}
		}
		public Currency LabourPanelMechAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.LabourPanelMechAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.LabourPanelMechAmt].Value = value;
			}
		}
		public Currency LbrAmtDecrease
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.LbrAmtDecrease].Value);
			}

			set
			{
				base.Attributes[Attribute.LbrAmtDecrease].Value = value;
			}
		}
		public Currency LbrAmtIncrease
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.LbrAmtIncrease].Value);
			}

			set
			{
				base.Attributes[Attribute.LbrAmtIncrease].Value = value;
			}
		}
		public Currency LbrDeductReUsePrts
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.LbrDeductReUsePrts].Value);
			}

			set
			{
				base.Attributes[Attribute.LbrDeductReUsePrts].Value = value;
			}
		}
		public Currency MeasuringAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.MeasuringAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.MeasuringAmt].Value = value;
			}
		}
		public Currency OverAllDiscountAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.OverAllDiscountAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.OverAllDiscountAmt].Value = value;
			}
		}
		public Currency PanMechLabourDiscntAmount
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.PanMechLabourDiscntAmount].Value);
			}

			set
			{
				base.Attributes[Attribute.PanMechLabourDiscntAmount].Value = value;
			}
		}
		/// <summary>
		/// PartsAmt and its CalmeZa, BInpart, Inpart and Other variants are five independent
		/// Currency entries. TotalPartsAmt is a further entry of its own, not their sum computed on
		/// read.
		/// </summary>
		public Currency PartsAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.PartsAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.PartsAmt].Value = value;
			}
		}
		public Currency PartsAmtCalmeZa
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.PartsAmtCalmeZa].Value);
			}

			set
			{
				base.Attributes[Attribute.PartsAmtCalmeZa].Value = value;
			}
		}
		public Currency PartsAmtBInpart
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.PartsAmtBInpart].Value);
			}

			set
			{
				base.Attributes[Attribute.PartsAmtBInpart].Value = value;
			}
		}
		public Currency PartsAmtInpart
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.PartsAmtInpart].Value);
			}

			set
			{
				base.Attributes[Attribute.PartsAmtInpart].Value = value;
			}
		}
		public Currency PartsAmtOther
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.PartsAmtOther].Value);
			}

			set
			{
				base.Attributes[Attribute.PartsAmtOther].Value = value;
			}
		}
		/// <summary>
		/// PartsSaving and Savings are two unrelated entries as far as this class goes. Writing one
		/// leaves the other unchanged.
		/// </summary>
		public Currency PartsSaving
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.PartsSaving].Value);
			}

			set
			{
				base.Attributes[Attribute.PartsSaving].Value = value;
			}
		}
		/// <summary>
		/// The two Pnl tax values are plain stored Currency amounts. No rate is registered beside
		/// them, so this class only keeps results and derives nothing.
		/// </summary>
		public Currency PnlLabourCESSTaxAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.PnlLabourCESSTaxAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.PnlLabourCESSTaxAmt].Value = value;
			}
		}
		public Currency PnlLabourServiceTaxAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.PnlLabourServiceTaxAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.PnlLabourServiceTaxAmt].Value = value;
			}
		}
		public Currency PolishingAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.PolishingAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.PolishingAmt].Value = value;
			}
		}
		public Currency RailageAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.RailageAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.RailageAmt].Value = value;
			}
		}
		public Currency RepairCostAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.RepairCostAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.RepairCostAmt].Value = value;
			}
		}
		public Currency RepairCostIncVatBefDed
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.RepairCostIncVatBefDed].Value);
			}

			set
			{
				base.Attributes[Attribute.RepairCostIncVatBefDed].Value = value;
			}
		}
		public Currency RustProofingAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.RustProofingAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.RustProofingAmt].Value = value;
			}
		}
		public Currency SalvageLabour
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.SalvageLabour].Value);
			}

			set
			{
				base.Attributes[Attribute.SalvageLabour].Value = value;
			}
		}
		public Currency SalvagePartsAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.SalvagePartsAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.SalvagePartsAmt].Value = value;
			}
		}
		public Currency Savings
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.Savings].Value);
			}

			set
			{
				base.Attributes[Attribute.Savings].Value = value;
			}
		}
		public Currency SpecialLabour
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.SpecialLabour].Value);
			}

			set
			{
				base.Attributes[Attribute.SpecialLabour].Value = value;
			}
		}
		public Currency SubjectToCheckAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.SubjectToCheckAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.SubjectToCheckAmt].Value = value;
			}
		}
		public Currency SundryPartsAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.SundryPartsAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.SundryPartsAmt].Value = value;
			}
		}
		public double SundryPartsPcnt
		{
			get
			{
				return (double)(base.Attributes[Attribute.SundryPartsPcnt].Value);
			}

			set
			{
				base.Attributes[Attribute.SundryPartsPcnt].Value = value;
			}
		}
		public Currency SupplementaryWorkAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.SupplementaryWorkAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.SupplementaryWorkAmt].Value = value;
			}
		}
		/// <summary>
		/// The totals from here down to TotalPartsAmt are stored entries set by other code, just
		/// like the inputs. Reading TotalLabourAmt returns whatever was last written, not a fresh
		/// sum of LabourAmt2 to LabourAmt5 or LabourPanelMechAmt.
		/// </summary>
		public Currency TotalAdditionalAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.TotalAdditionalAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.TotalAdditionalAmt].Value = value;
			}
		}
		/// <summary>
		/// The IncCP and ExCP variants are separate entries from TotalAdditionalAmt and
		/// TotalLabourAmt. Writing one member of such a pair leaves the other as it was.
		/// </summary>
		public Currency TotalAdditionalAmtIncCP
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.TotalAdditionalAmtIncCP].Value);
			}

			set
			{
				base.Attributes[Attribute.TotalAdditionalAmtIncCP].Value = value;
			}
		}
		public Currency TotalDeductionAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.TotalDeductionAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.TotalDeductionAmt].Value = value;
			}
		}
		public Currency TotalExtrasAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.TotalExtrasAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.TotalExtrasAmt].Value = value;
			}
		}
		public Currency TotalLabourAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.TotalLabourAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.TotalLabourAmt].Value = value;
			}
		}
		public Currency TotalLabourAmtExCP
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.TotalLabourAmtExCP].Value);
			}

			set
			{
				base.Attributes[Attribute.TotalLabourAmtExCP].Value = value;
			}
		}
		public Currency TotalPaintMaterialAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.TotalPaintMaterialAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.TotalPaintMaterialAmt].Value = value;
			}
		}
		public Currency TotalPartsAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.TotalPartsAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.TotalPartsAmt].Value = value;
			}
		}
		/// <summary>
		/// One of the two totals typed double, which matches its registration as typeof(double).
		/// Changing its type means changing the property, the registration and every caller
		/// together.
		/// </summary>
		public double TotalWUClass1FAK
		{
			get
			{
				return (double)(base.Attributes[Attribute.TotalWUClass1FAK].Value);
			}

			set
			{
				base.Attributes[Attribute.TotalWUClass1FAK].Value = value;
			}
		}
		public double TotalWUFAK
		{
			get
			{
				return (double)(base.Attributes[Attribute.TotalWUFAK].Value);
			}

			set
			{
				base.Attributes[Attribute.TotalWUFAK].Value = value;
			}
		}
		public Currency TotUBHollowCavAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.TotUBHollowCavAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.TotUBHollowCavAmt].Value = value;
			}
		}
		public Currency TransportCost
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.TransportCost].Value);
			}

			set
			{
				base.Attributes[Attribute.TransportCost].Value = value;
			}
		}
		public Currency UpholsteryAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.UpholsteryAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.UpholsteryAmt].Value = value;
			}
		}
		/// <summary>
		/// VatAmtBefDed and RepairCostIncVatBefDed are stored exactly as given. This class does not
		/// compute either one from the other or from IntermediateRepairCostsExVat.
		/// </summary>
		public Currency VatAmtBefDed
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.VatAmtBefDed].Value);
			}

			set
			{
				base.Attributes[Attribute.VatAmtBefDed].Value = value;
			}
		}
		public Currency VisualAlignmentAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.VisualAlignmentAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.VisualAlignmentAmt].Value = value;
			}
		}
		public Currency WasteCollectionPaintMat
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.WasteCollectionPaintMat].Value);
			}

			set
			{
				base.Attributes[Attribute.WasteCollectionPaintMat].Value = value;
			}
		}
		/// <summary>
		/// Neither waste-collection percentage drives anything here. WasteCollectionSpareParts and
		/// WasteCollectionPaintMat are not derived from them, and WasteCollectionTotalAmt is not
		/// derived from those two amounts.
		/// </summary>
		public double WasteCollectionPctPaintMat
		{
			get
			{
				return (double)(base.Attributes[Attribute.WasteCollectionPctPaintMat].Value);
			}

			set
			{
				base.Attributes[Attribute.WasteCollectionPctPaintMat].Value = value;
			}
		}
		public double WasteCollectionPctSpareParts
		{
			get
			{
				return (double)(base.Attributes[Attribute.WasteCollectionPctSpareParts].Value);
			}

			set
			{
				base.Attributes[Attribute.WasteCollectionPctSpareParts].Value = value;
			}
		}
		public Currency WasteCollectionSpareParts
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.WasteCollectionSpareParts].Value);
			}

			set
			{
				base.Attributes[Attribute.WasteCollectionSpareParts].Value = value;
			}
		}
		/// <summary>
		/// This is the last of the eighty entry properties. A new entry added after it also needs
		/// its own registration line in InitialiseAttributes and a constant in Attribute holding
		/// the same string.
		/// </summary>
		public Currency WasteCollectionTotalAmt
		{
			get
			{
				return (Currency)(base.Attributes[Attribute.WasteCollectionTotalAmt].Value);
			}

			set
			{
				base.Attributes[Attribute.WasteCollectionTotalAmt].Value = value;
			}
		}
        #endregion
        #region Associations
        /// <summary>
        /// Read-only list of related VCRepairTypeTotals records, keyed by the constant in the
        /// nested Association class. That key matches the name given in the first
        /// AssociationAttribute on the class. There is no setter, so callers change the list
        /// through the returned object rather than replacing it. Of the two associations declared
        /// on the class, only this one has a property here.
        /// </summary>
        public EntityList<VCRepairTypeTotals> VCRepairTypeTotals
		{
			get
			{
				// The cast expects AsList to be an EntityList<VCRepairTypeTotals>. Any other list
				// type held under this key fails the cast with InvalidCastException.
				return (EntityList<VCRepairTypeTotals>)(base.Associated[Association.VCRepairTypeTotals].AsList);
			}
		}

		#region Association Name Constants
		/// <summary>
		/// Hides any inherited member named Association, so inside this class
		/// Association.VCRepairTypeTotals resolves to this constant. Its string must stay equal to
		/// the association name used to index base.Associated.
		/// </summary>
		public new static class Association
		{
			public const string VCRepairTypeTotals = "VCRepairTypeTotals";
		}

		#endregion
		#endregion

		#region Attribute Name Constants

		/// <summary>
		/// Hides any inherited member named Attribute, so within this class the unqualified name
		/// resolves to these constants. Each value equals its constant's name, and that string is
		/// the key passed both to AddAttributeInfo and to the Attributes indexer. Renaming a value
		/// therefore moves storage and lookup together, while any code that uses the literal string
		/// keeps the old key.
		/// </summary>
		public new static class Attribute
		{
			public const string AdhesiveSealMatAmt = "AdhesiveSealMatAmt";
			public const string BettermentDedPartsAmt = "BettermentDedPartsAmt";
			public const string BodyFillerAmt = "BodyFillerAmt";
			public const string CorrProtection01Amt = "CorrProtection01Amt";
			public const string CorrProtection02Amt = "CorrProtection02Amt";
			public const string DeductionAdditionalAmt = "DeductionAdditionalAmt";
			public const string DeductionCAfterVatAmt = "DeductionCAfterVatAmt";
			public const string DeductionCAfterVatPcnt = "DeductionCAfterVatPcnt";
			public const string DeductionCBeforeVatAmt = "DeductionCBeforeVatAmt";
			public const string DeductionCBeforeVatPcnt = "DeductionCBeforeVatPcnt";
			public const string DeductionRepairCostPC = "DeductionRepairCostPC";
			public const string DeductionReusePartsAmt = "DeductionReusePartsAmt";
			public const string DepFiberglassAmt = "DepFiberglassAmt";
			public const string DepGlassAmt = "DepGlassAmt";
			public const string DepMetalAmt = "DepMetalAmt";
			public const string DepOtherAmt = "DepOtherAmt";
			public const string DepPlasticAmt = "DepPlasticAmt";
			public const string DiscountPrePaidAmt = "DiscountPrePaidAmt";
			public const string DiscountPrePaidPcnt = "DiscountPrePaidPcnt";
			public const string DiscountSoonPaidAmt = "DiscountSoonPaidAmt";
			public const string DiscountSoonPaidPcnt = "DiscountSoonPaidPcnt";
			public const string EmergencyRprAmt = "EmergencyRprAmt";
			public const string FixedLabourPanMechAmt = "FixedLabourPanMechAmt";
			public const string FixedNonStdItemsAmt = "FixedNonStdItemsAmt";
			public const string HollowCavityLabour = "HollowCavityLabour";
			public const string HollowCavSealMatAmt = "HollowCavSealMatAmt";
			public const string IntermediateRepairCostsExVat = "IntermediateRepairCostsExVat";
			public const string IREMaterial = "IREMaterial";
			public const string LabourAmt2 = "LabourAmt2";
			public const string LabourAmt3 = "LabourAmt3";
			public const string LabourAmt4 = "LabourAmt4";
			public const string LabourAmt5 = "LabourAmt5";
			public const string LabourPanelMechAmt = "LabourPanelMechAmt";
			public const string LbrAmtDecrease = "LbrAmtDecrease";
			public const string LbrAmtIncrease = "LbrAmtIncrease";
			public const string LbrDeductReUsePrts = "LbrDeductReUsePrts";
			public const string MeasuringAmt = "MeasuringAmt";
			public const string OverAllDiscountAmt = "OverAllDiscountAmt";
			public const string PanMechLabourDiscntAmount = "PanMechLabourDiscntAmount";
			public const string PartsAmt = "PartsAmt";
			public const string PartsAmtCalmeZa = "PartsAmtCalmeZa";
			public const string PartsAmtBInpart = "PartsAmtBInpart";
			public const string PartsAmtInpart = "PartsAmtInpart";
			public const string PartsAmtOther = "PartsAmtOther";
			public const string PartsSaving = "PartsSaving";
			public const string PnlLabourCESSTaxAmt = "PnlLabourCESSTaxAmt";
			public const string PnlLabourServiceTaxAmt = "PnlLabourServiceTaxAmt";
			public const string PolishingAmt = "PolishingAmt";
			public const string RailageAmt = "RailageAmt";
			public const string RepairCostAmt = "RepairCostAmt";
			public const string RepairCostIncVatBefDed = "RepairCostIncVatBefDed";
			public const string RustProofingAmt = "RustProofingAmt";
			public const string SalvageLabour = "SalvageLabour";
			public const string SalvagePartsAmt = "SalvagePartsAmt";
			public const string Savings = "Savings";
			public const string SpecialLabour = "SpecialLabour";
			public const string SubjectToCheckAmt = "SubjectToCheckAmt";
			public const string SundryPartsAmt = "SundryPartsAmt";
			public const string SundryPartsPcnt = "SundryPartsPcnt";
			public const string SupplementaryWorkAmt = "SupplementaryWorkAmt";
			public const string TotalAdditionalAmt = "TotalAdditionalAmt";
			public const string TotalAdditionalAmtIncCP = "TotalAdditionalAmtIncCP";
			public const string TotalDeductionAmt = "TotalDeductionAmt";
			public const string TotalExtrasAmt = "TotalExtrasAmt";
			public const string TotalLabourAmt = "TotalLabourAmt";
			public const string TotalLabourAmtExCP = "TotalLabourAmtExCP";
			public const string TotalPaintMaterialAmt = "TotalPaintMaterialAmt";
			public const string TotalPartsAmt = "TotalPartsAmt";
			public const string TotalWUClass1FAK = "TotalWUClass1FAK";
			public const string TotalWUFAK = "TotalWUFAK";
			public const string TotUBHollowCavAmt = "TotUBHollowCavAmt";
			public const string TransportCost = "TransportCost";
			public const string UpholsteryAmt = "UpholsteryAmt";
			public const string VatAmtBefDed = "VatAmtBefDed";
			public const string VisualAlignmentAmt = "VisualAlignmentAmt";
			public const string WasteCollectionPaintMat = "WasteCollectionPaintMat";
			public const string WasteCollectionPctPaintMat = "WasteCollectionPctPaintMat";
			public const string WasteCollectionPctSpareParts = "WasteCollectionPctSpareParts";
			public const string WasteCollectionSpareParts = "WasteCollectionSpareParts";
			/// <summary>
			/// This is the last key, and the list mirrors the registration list one for one.
			/// Removing a constant here stops both its registration line and its property from
			/// compiling.
			/// </summary>
			public const string WasteCollectionTotalAmt = "WasteCollectionTotalAmt";
		}
		#endregion
	}

}

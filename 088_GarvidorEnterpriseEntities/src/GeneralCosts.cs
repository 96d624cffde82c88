/*
 * Keeps a fixed set of named money and ratio values in the inherited Attributes collection, each
 * looked up by a string key, plus one child list reached through the inherited Associated
 * collection. The constructor first registers every key with its value type, then wraps the same
 * collection in a GeneralCostsIsNull object that holds one NullIndicator per key. Typed properties
 * read by casting the stored object back to Currency or Double, and write by storing the value as
 * object. The nested Attribute and Association classes repeat the keys as constants, so each
 * value's key text appears in several places and all of them must stay identical.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    #region GeneralCosts

    /// <summary>
    /// Serializable marks the type for the runtime's serializers, which work on its instance
    /// fields. PersistenceInfo and Versioned take their arguments as plain literals, and nothing in
    /// this class reads them back. They therefore matter only to code that inspects the type's
    /// attributes through reflection.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "GENCOS")]
    [Versioned]
	[Association("RepairTypeTotals", "RepairTypeTotals", 0, AggregationType.Composition, true)]

	
	[Association("GeneralCosts", "Calculation", 1, AggregationType.Composition, false)]

	public class GeneralCosts : DocumentEntity
	{
		#region IsNull
		/// <summary>
		/// This field is created once in the constructor and never reassigned, so every read of
		/// IsNull returns the same instance for the whole life of the object.
		/// </summary>
		private GeneralCostsIsNull m_IsNull;
		/// <summary>
		/// The property is read-only: callers can use the returned object but cannot swap it for
		/// another. Its indicators were built from this object's own attribute entries, so it
		/// belongs to this GeneralCosts rather than standing on its own.
		/// </summary>
		public GeneralCostsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion

		#region Private methods - initialisation


        /// <summary>
        /// Registers each key with the type its property casts to. The calls are sorted
        /// case-insensitively by key, which makes an absent or doubled key easy to spot when
        /// compared with the property list and the GeneralCostsIsNull constructor. Every key that a
        /// property or GeneralCostsIsNull later reads has to appear here with exactly the same
        /// spelling.
        /// </summary>
        private void InitialiseAttributes()
        {
			// The third argument is the type the matching property casts to on read. It is
			// Currency for this and every other amount, and Double for the Pcnt and Pct keys and
			// the two TotalWU keys. Changing one side without the other makes the getter's cast
			// disagree with the type the collection was told to hold. The second argument is the
			// same literal 0 on every line and is passed through as given.
			base.AddAttributeInfo("AdhesiveSealMatAmt", 0, typeof(Currency));
			base.AddAttributeInfo("BettermentDedPartsAmt", 0, typeof(Currency));
			base.AddAttributeInfo("BodyFillerAmt", 0, typeof(Currency));
			base.AddAttributeInfo("CorrProtection01Amt", 0, typeof(Currency));
			base.AddAttributeInfo("CorrProtection02Amt", 0, typeof(Currency));
			base.AddAttributeInfo("DamageNotCovered", 0, typeof(Currency));
			base.AddAttributeInfo("DeductionAdditionalAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DeductionAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DeductionCAfterVatAmt", 0, typeof(Currency));
			// DeductionCAfterVatPcnt is a Double that sits between two Currency amounts, so the
			// type of an entry cannot be inferred from its neighbours. Each line states its own
			// type, and the property further down must cast to that same one.
			base.AddAttributeInfo("DeductionCAfterVatPcnt", 0, typeof(Double));
			base.AddAttributeInfo("DeductionCBeforeVatAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DeductionCBeforeVatPcnt", 0, typeof(Double));
			// DeductionRepairCostPC is registered as Currency, not Double, despite its PC ending.
			// The property below casts it to Currency to match.
			base.AddAttributeInfo("DeductionRepairCostPC", 0, typeof(Currency));
			base.AddAttributeInfo("DeductionReusePartsAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DepFiberglassAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DepGlassAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DepMetalAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DepOtherAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DepPlasticAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DiscountAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DiscountPrePaidAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DiscountPrePaidPcnt", 0, typeof(Double));
			base.AddAttributeInfo("DiscountSoonPaidAmt", 0, typeof(Currency));
			base.AddAttributeInfo("DiscountSoonPaidPcnt", 0, typeof(Double));
			base.AddAttributeInfo("EmergencyRprAmt", 0, typeof(Currency));
			// Estimate is a Currency like the entries around it. Its key has no Amt suffix, so a
			// search for amount keys by suffix will not find it.
			base.AddAttributeInfo("Estimate", 0, typeof(Currency));
			base.AddAttributeInfo("FinNetValue", 0, typeof(Currency));
			base.AddAttributeInfo("FixedLabourPanMechAmt", 0, typeof(Currency));
			base.AddAttributeInfo("FixedNonStdItemsAmt", 0, typeof(Currency));
			base.AddAttributeInfo("HollowCavityLabour", 0, typeof(Currency));
			base.AddAttributeInfo("HollowCavSealMatAmt", 0, typeof(Currency));
			base.AddAttributeInfo("IntermediateRepairCostsExVat", 0, typeof(Currency));
			base.AddAttributeInfo("IREMaterial", 0, typeof(Currency));
			// Five numbered labour keys, LabourAmt2 through LabourAmt6, are registered, and none
			// is numbered 1. Each is an independent entry.
			base.AddAttributeInfo("LabourAmt2", 0, typeof(Currency));
			base.AddAttributeInfo("LabourAmt3", 0, typeof(Currency));
			base.AddAttributeInfo("LabourAmt4", 0, typeof(Currency));
			base.AddAttributeInfo("LabourAmt5", 0, typeof(Currency));
			base.AddAttributeInfo("LabourAmt6", 0, typeof(Currency));
			base.AddAttributeInfo("LabourPanelMechAmt", 0, typeof(Currency));
			base.AddAttributeInfo("LbrAmtDecrease", 0, typeof(Currency));
			base.AddAttributeInfo("LbrAmtIncrease", 0, typeof(Currency));
			base.AddAttributeInfo("LbrDeductReUsePrts", 0, typeof(Currency));
			base.AddAttributeInfo("MeasuringAmt", 0, typeof(Currency));
			base.AddAttributeInfo("OverAllDiscountAmt", 0, typeof(Currency));
			base.AddAttributeInfo("PanMechLabourDiscntAmount", 0, typeof(Currency));
			base.AddAttributeInfo("PartsAmt", 0, typeof(Currency));
			base.AddAttributeInfo("PartsAmtCalmeZa", 0, typeof(Currency));
			base.AddAttributeInfo("PartsAmtBInpart", 0, typeof(Currency));
			base.AddAttributeInfo("PartsAmtInpart", 0, typeof(Currency));
			base.AddAttributeInfo("PartsAmtOther", 0, typeof(Currency));
			base.AddAttributeInfo("PartsSaving", 0, typeof(Currency));
			base.AddAttributeInfo("PartsSupplied", 0, typeof(Currency));
			base.AddAttributeInfo("PnlLabourCESSTaxAmt", 0, typeof(Currency));
			base.AddAttributeInfo("PnlLabourServiceTaxAmt", 0, typeof(Currency));
			base.AddAttributeInfo("PolishingAmt", 0, typeof(Currency));
			base.AddAttributeInfo("PrtDiscAmt", 0, typeof(Currency));
			base.AddAttributeInfo("PrtNetValue", 0, typeof(Currency));
			base.AddAttributeInfo("RailageAmt", 0, typeof(Currency));
			base.AddAttributeInfo("RepairCostAmt", 0, typeof(Currency));
			base.AddAttributeInfo("RepairCostIncVatBefDed", 0, typeof(Currency));
			base.AddAttributeInfo("RustProofingAmt", 0, typeof(Currency));
			base.AddAttributeInfo("SalvageLabour", 0, typeof(Currency));
			base.AddAttributeInfo("SalvagePartsAmt", 0, typeof(Currency));
			base.AddAttributeInfo("Savings", 0, typeof(Currency));
			base.AddAttributeInfo("SpecialLabour", 0, typeof(Currency));
			base.AddAttributeInfo("SubjectToCheckAmt", 0, typeof(Currency));
			base.AddAttributeInfo("SundryPartsAmt", 0, typeof(Currency));
			// SundryPartsPcnt is a Double, while its companion SundryPartsAmt above is Currency.
			// The two are stored and cast separately, and nothing in this class keeps them in
			// step.
			base.AddAttributeInfo("SundryPartsPcnt", 0, typeof(Double));
			base.AddAttributeInfo("SupplementaryWorkAmt", 0, typeof(Currency));
			base.AddAttributeInfo("TFullAmt", 0, typeof(Currency));
			base.AddAttributeInfo("TMeasuredAmt", 0, typeof(Currency));
			base.AddAttributeInfo("TotalAdditionalAmt", 0, typeof(Currency));
			base.AddAttributeInfo("TotalAdditionalAmtIncCP", 0, typeof(Currency));
			base.AddAttributeInfo("TotalDeductionAmt", 0, typeof(Currency));
			base.AddAttributeInfo("TotalExtrasAmt", 0, typeof(Currency));
			base.AddAttributeInfo("TotalIrePlaMatAmt", 0, typeof(Currency));
			base.AddAttributeInfo("TotalLabourAmt", 0, typeof(Currency));
			base.AddAttributeInfo("TotalLabourAmtExCP", 0, typeof(Currency));
			base.AddAttributeInfo("TotalPaintMaterialAmt", 0, typeof(Currency));
			base.AddAttributeInfo("TotalPartsAmt", 0, typeof(Currency));
			// TotalWUClass1FAK and TotalWUFAK are the only Double entries without Pcnt or Pct in
			// their names. Their properties cast to Double as well.
			base.AddAttributeInfo("TotalWUClass1FAK", 0, typeof(Double));
			base.AddAttributeInfo("TotalWUFAK", 0, typeof(Double));
			base.AddAttributeInfo("TotUBHollowCavAmt", 0, typeof(Currency));
			base.AddAttributeInfo("TPrtAmtCon", 0, typeof(Currency));
			base.AddAttributeInfo("TPrtGrossVal", 0, typeof(Currency));
			base.AddAttributeInfo("TPrtsDisc", 0, typeof(Currency));
			base.AddAttributeInfo("TPrtsDiscF", 0, typeof(Currency));
			base.AddAttributeInfo("TransportCost", 0, typeof(Currency));
			base.AddAttributeInfo("UpholsteryAmt", 0, typeof(Currency));
			base.AddAttributeInfo("VatAmtBefDed", 0, typeof(Currency));
			base.AddAttributeInfo("VisualAlignmentAmt", 0, typeof(Currency));
			base.AddAttributeInfo("WasteCollectionPaintMat", 0, typeof(Currency));
			// The two Pct keys are Double, while WasteCollectionPaintMat,
			// WasteCollectionSpareParts and WasteCollectionTotalAmt are Currency. The total is a
			// stored value of its own and is not computed from the other four anywhere in this
			// class.
			base.AddAttributeInfo("WasteCollectionPctPaintMat", 0, typeof(Double));
			base.AddAttributeInfo("WasteCollectionPctSpareParts", 0, typeof(Double));
			base.AddAttributeInfo("WasteCollectionSpareParts", 0, typeof(Currency));
			// This is the last registration. Adding a value to the class needs a line here, a
			// property, an IsNull field with its constructor line, and an Attribute constant, all
			// using this exact key.
			base.AddAttributeInfo("WasteCollectionTotalAmt", 0, typeof(Currency));
			

        }

        #endregion

        #region Constructors
		/// <summary>
		/// C# always runs base() before this body, and the body relies on the inherited Attributes
		/// collection being usable at that point.
		/// </summary>
		public GeneralCosts() : base()
        {
            // This call must come before the GeneralCostsIsNull constructor. That constructor
            // indexes the collection by every key, and those entries are added only by this call.
            // Swapping the two lines would give it a collection in which none of these keys has
            // been registered yet.
            InitialiseAttributes();
			// The whole collection is passed, not individual values, and the IsNull object picks
			// out each entry by key itself. Its constructor's key list must therefore match the
			// list registered above.
			m_IsNull = new GeneralCostsIsNull(Attributes); 
        }

        #endregion

        #region Public properties
		/// <summary>
		/// Every property below follows the same pattern. The getter fetches the entry by key and
		/// casts its Value to the declared type, and the setter stores the argument as object under
		/// the same key. No value is cached in this class, so each read goes back to the
		/// collection.
		/// </summary>
		public Currency AdhesiveSealMatAmt
        {
            // The key is a string literal, not Attribute.AdhesiveSealMatAmt, so editing the
            // constant alone does not change what this getter reads. If the stored object is not
            // of the cast type, the explicit cast throws InvalidCastException rather than
            // converting.
            get { return (Currency)Attributes["AdhesiveSealMatAmt"].Value; }
			// The (object) cast makes the conversion to the collection's storage type explicit.
			// The setter performs no range or sign check, so zero and negative amounts are stored
			// as given.
			set { Attributes["AdhesiveSealMatAmt"].Value = (object) value; }

        }
		public Currency BettermentDedPartsAmt
        {
            get { return (Currency)Attributes["BettermentDedPartsAmt"].Value; }
			set { Attributes["BettermentDedPartsAmt"].Value = (object) value; }

        }
		public Currency BodyFillerAmt
        {
            get { return (Currency)Attributes["BodyFillerAmt"].Value; }
			set { Attributes["BodyFillerAmt"].Value = (object) value; }

        }
		public Currency CorrProtection01Amt
        {
            get { return (Currency)Attributes["CorrProtection01Amt"].Value; }
			set { Attributes["CorrProtection01Amt"].Value = (object) value; }

        }
		public Currency CorrProtection02Amt
        {
            get { return (Currency)Attributes["CorrProtection02Amt"].Value; }
			set { Attributes["CorrProtection02Amt"].Value = (object) value; }

        }
		public Currency DamageNotCovered
        {
            get { return (Currency)Attributes["DamageNotCovered"].Value; }
			set { Attributes["DamageNotCovered"].Value = (object) value; }

        }
		public Currency DeductionAdditionalAmt
        {
            get { return (Currency)Attributes["DeductionAdditionalAmt"].Value; }
			set { Attributes["DeductionAdditionalAmt"].Value = (object) value; }

        }
		/// <summary>
		/// DeductionAmt, DeductionAdditionalAmt and the other deduction values are independent
		/// keys. TotalDeductionAmt further down is stored separately, and setting any of these does
		/// not change it.
		/// </summary>
		public Currency DeductionAmt
        {
            get { return (Currency)Attributes["DeductionAmt"].Value; }
			set { Attributes["DeductionAmt"].Value = (object) value; }

        }
		public Currency DeductionCAfterVatAmt
        {
            get { return (Currency)Attributes["DeductionCAfterVatAmt"].Value; }
			set { Attributes["DeductionCAfterVatAmt"].Value = (object) value; }

        }
		/// <summary>
		/// Double properties unbox the stored object. A stored boxed Double 2.5 reads back as 2.5,
		/// but a boxed int 3 under this key would throw InvalidCastException instead of becoming
		/// 3.0, because unboxing needs the exact type. Code that writes to the collection directly
		/// must therefore store a Double.
		/// </summary>
		public Double DeductionCAfterVatPcnt
        {
            get { return (Double)Attributes["DeductionCAfterVatPcnt"].Value; }
			// Assigning an int such as 5 here is fine. The compiler widens it to the Double 5.0
			// before it is boxed, so the stored object is a boxed Double and the getter above can
			// unbox it.
			set { Attributes["DeductionCAfterVatPcnt"].Value = (object) value; }

        }
		public Currency DeductionCBeforeVatAmt
        {
            get { return (Currency)Attributes["DeductionCBeforeVatAmt"].Value; }
			set { Attributes["DeductionCBeforeVatAmt"].Value = (object) value; }

        }
		public Double DeductionCBeforeVatPcnt
        {
            get { return (Double)Attributes["DeductionCBeforeVatPcnt"].Value; }
			set { Attributes["DeductionCBeforeVatPcnt"].Value = (object) value; }

        }
		public Currency DeductionRepairCostPC
        {
            get { return (Currency)Attributes["DeductionRepairCostPC"].Value; }
			set { Attributes["DeductionRepairCostPC"].Value = (object) value; }

        }
		public Currency DeductionReusePartsAmt
        {
            get { return (Currency)Attributes["DeductionReusePartsAmt"].Value; }
			set { Attributes["DeductionReusePartsAmt"].Value = (object) value; }

        }
		/// <summary>
		/// The five Dep amounts, DepFiberglassAmt through DepPlasticAmt, are separate Currency
		/// keys. No property here adds them together.
		/// </summary>
		public Currency DepFiberglassAmt
        {
            get { return (Currency)Attributes["DepFiberglassAmt"].Value; }
			set { Attributes["DepFiberglassAmt"].Value = (object) value; }

        }
		public Currency DepGlassAmt
        {
            get { return (Currency)Attributes["DepGlassAmt"].Value; }
			set { Attributes["DepGlassAmt"].Value = (object) value; }

        }
		public Currency DepMetalAmt
        {
            get { return (Currency)Attributes["DepMetalAmt"].Value; }
			set { Attributes["DepMetalAmt"].Value = (object) value; }

        }
		public Currency DepOtherAmt
        {
            get { return (Currency)Attributes["DepOtherAmt"].Value; }
			set { Attributes["DepOtherAmt"].Value = (object) value; }

        }
		public Currency DepPlasticAmt
        {
            get { return (Currency)Attributes["DepPlasticAmt"].Value; }
			set { Attributes["DepPlasticAmt"].Value = (object) value; }

        }
		public Currency DiscountAmt
        {
            get { return (Currency)Attributes["DiscountAmt"].Value; }
			set { Attributes["DiscountAmt"].Value = (object) value; }

        }
		public Currency DiscountPrePaidAmt
        {
            get { return (Currency)Attributes["DiscountPrePaidAmt"].Value; }
			set { Attributes["DiscountPrePaidAmt"].Value = (object) value; }

        }
		/// <summary>
		/// DiscountPrePaidPcnt and DiscountPrePaidAmt are stored independently. Writing 2.5 here
		/// leaves DiscountPrePaidAmt holding whatever was last assigned to it, because nothing
		/// recomputes one from the other.
		/// </summary>
		public Double DiscountPrePaidPcnt
        {
            get { return (Double)Attributes["DiscountPrePaidPcnt"].Value; }
			set { Attributes["DiscountPrePaidPcnt"].Value = (object) value; }

        }
		public Currency DiscountSoonPaidAmt
        {
            get { return (Currency)Attributes["DiscountSoonPaidAmt"].Value; }
			set { Attributes["DiscountSoonPaidAmt"].Value = (object) value; }

        }
		public Double DiscountSoonPaidPcnt
        {
            get { return (Double)Attributes["DiscountSoonPaidPcnt"].Value; }
			set { Attributes["DiscountSoonPaidPcnt"].Value = (object) value; }

        }
		public Currency EmergencyRprAmt
        {
            get { return (Currency)Attributes["EmergencyRprAmt"].Value; }
			set { Attributes["EmergencyRprAmt"].Value = (object) value; }

        }
		public Currency Estimate
        {
            get { return (Currency)Attributes["Estimate"].Value; }
			set { Attributes["Estimate"].Value = (object) value; }

        }
		public Currency FinNetValue
        {
            get { return (Currency)Attributes["FinNetValue"].Value; }
			set { Attributes["FinNetValue"].Value = (object) value; }

        }
		public Currency FixedLabourPanMechAmt
        {
            get { return (Currency)Attributes["FixedLabourPanMechAmt"].Value; }
			set { Attributes["FixedLabourPanMechAmt"].Value = (object) value; }

        }
		public Currency FixedNonStdItemsAmt
        {
            get { return (Currency)Attributes["FixedNonStdItemsAmt"].Value; }
			set { Attributes["FixedNonStdItemsAmt"].Value = (object) value; }

        }
		public Currency HollowCavityLabour
        {
            get { return (Currency)Attributes["HollowCavityLabour"].Value; }
			set { Attributes["HollowCavityLabour"].Value = (object) value; }

        }
		public Currency HollowCavSealMatAmt
        {
            get { return (Currency)Attributes["HollowCavSealMatAmt"].Value; }
			set { Attributes["HollowCavSealMatAmt"].Value = (object) value; }

        }
		/// <summary>
		/// The name marks this as a cost excluding VAT, but the property only stores what it is
		/// given. No VAT is added or removed anywhere in this class.
		/// </summary>
		public Currency IntermediateRepairCostsExVat
        {
            get { return (Currency)Attributes["IntermediateRepairCostsExVat"].Value; }
			set { Attributes["IntermediateRepairCostsExVat"].Value = (object) value; }

        }
		public Currency IREMaterial
        {
            get { return (Currency)Attributes["IREMaterial"].Value; }
			set { Attributes["IREMaterial"].Value = (object) value; }

        }
		/// <summary>
		/// LabourAmt2 through LabourAmt6 are five separate Currency keys. Nothing in the class sums
		/// them into TotalLabourAmt, so any total has to be set by the caller.
		/// </summary>
		public Currency LabourAmt2
        {
            get { return (Currency)Attributes["LabourAmt2"].Value; }
			set { Attributes["LabourAmt2"].Value = (object) value; }

        }
		public Currency LabourAmt3
        {
            get { return (Currency)Attributes["LabourAmt3"].Value; }
			set { Attributes["LabourAmt3"].Value = (object) value; }

        }
		public Currency LabourAmt4
        {
            get { return (Currency)Attributes["LabourAmt4"].Value; }
			set { Attributes["LabourAmt4"].Value = (object) value; }

        }
		public Currency LabourAmt5
        {
            get { return (Currency)Attributes["LabourAmt5"].Value; }
			set { Attributes["LabourAmt5"].Value = (object) value; }

        }
		public Currency LabourAmt6
        {
            get { return (Currency)Attributes["LabourAmt6"].Value; }
			set { Attributes["LabourAmt6"].Value = (object) value; }

        }
		public Currency LabourPanelMechAmt
        {
            get { return (Currency)Attributes["LabourPanelMechAmt"].Value; }
			set { Attributes["LabourPanelMechAmt"].Value = (object) value; }

        }
		/// <summary>
		/// LbrAmtDecrease and LbrAmtIncrease carry no sign rule. Whether a decrease is held as a
		/// positive or negative number is up to the code that sets it.
		/// </summary>
		public Currency LbrAmtDecrease
        {
            get { return (Currency)Attributes["LbrAmtDecrease"].Value; }
			set { Attributes["LbrAmtDecrease"].Value = (object) value; }

        }
		public Currency LbrAmtIncrease
        {
            get { return (Currency)Attributes["LbrAmtIncrease"].Value; }
			set { Attributes["LbrAmtIncrease"].Value = (object) value; }

        }
		public Currency LbrDeductReUsePrts
        {
            get { return (Currency)Attributes["LbrDeductReUsePrts"].Value; }
			set { Attributes["LbrDeductReUsePrts"].Value = (object) value; }

        }
		public Currency MeasuringAmt
        {
            get { return (Currency)Attributes["MeasuringAmt"].Value; }
			set { Attributes["MeasuringAmt"].Value = (object) value; }

        }
		public Currency OverAllDiscountAmt
        {
            get { return (Currency)Attributes["OverAllDiscountAmt"].Value; }
			set { Attributes["OverAllDiscountAmt"].Value = (object) value; }

        }
		public Currency PanMechLabourDiscntAmount
        {
            get { return (Currency)Attributes["PanMechLabourDiscntAmount"].Value; }
			set { Attributes["PanMechLabourDiscntAmount"].Value = (object) value; }

        }
		/// <summary>
		/// PartsAmt and the four PartsAmt variants that follow are separate keys. TotalPartsAmt
		/// further down is likewise stored rather than derived from them.
		/// </summary>
		public Currency PartsAmt
        {
            get { return (Currency)Attributes["PartsAmt"].Value; }
			set { Attributes["PartsAmt"].Value = (object) value; }

        }
		public Currency PartsAmtCalmeZa
        {
            get { return (Currency)Attributes["PartsAmtCalmeZa"].Value; }
			set { Attributes["PartsAmtCalmeZa"].Value = (object) value; }

        }
		public Currency PartsAmtBInpart
        {
            get { return (Currency)Attributes["PartsAmtBInpart"].Value; }
			set { Attributes["PartsAmtBInpart"].Value = (object) value; }

        }
		public Currency PartsAmtInpart
        {
            get { return (Currency)Attributes["PartsAmtInpart"].Value; }
			set { Attributes["PartsAmtInpart"].Value = (object) value; }

        }
		public Currency PartsAmtOther
        {
            get { return (Currency)Attributes["PartsAmtOther"].Value; }
			set { Attributes["PartsAmtOther"].Value = (object) value; }

        }
		public Currency PartsSaving
        {
            get { return (Currency)Attributes["PartsSaving"].Value; }
			set { Attributes["PartsSaving"].Value = (object) value; }

        }
		public Currency PartsSupplied
        {
            get { return (Currency)Attributes["PartsSupplied"].Value; }
			set { Attributes["PartsSupplied"].Value = (object) value; }

        }
		public Currency PnlLabourCESSTaxAmt
        {
            get { return (Currency)Attributes["PnlLabourCESSTaxAmt"].Value; }
			set { Attributes["PnlLabourCESSTaxAmt"].Value = (object) value; }

        }
		public Currency PnlLabourServiceTaxAmt
        {
            get { return (Currency)Attributes["PnlLabourServiceTaxAmt"].Value; }
			set { Attributes["PnlLabourServiceTaxAmt"].Value = (object) value; }

        }
		public Currency PolishingAmt
        {
            get { return (Currency)Attributes["PolishingAmt"].Value; }
			set { Attributes["PolishingAmt"].Value = (object) value; }

        }
		public Currency PrtDiscAmt
        {
            get { return (Currency)Attributes["PrtDiscAmt"].Value; }
			set { Attributes["PrtDiscAmt"].Value = (object) value; }

        }
		public Currency PrtNetValue
        {
            get { return (Currency)Attributes["PrtNetValue"].Value; }
			set { Attributes["PrtNetValue"].Value = (object) value; }

        }
		public Currency RailageAmt
        {
            get { return (Currency)Attributes["RailageAmt"].Value; }
			set { Attributes["RailageAmt"].Value = (object) value; }

        }
		/// <summary>
		/// RepairCostAmt, RepairCostIncVatBefDed and IntermediateRepairCostsExVat are three
		/// unrelated entries as far as this class is concerned. Setting one leaves the others
		/// unchanged.
		/// </summary>
		public Currency RepairCostAmt
        {
            get { return (Currency)Attributes["RepairCostAmt"].Value; }
			set { Attributes["RepairCostAmt"].Value = (object) value; }

        }
		public Currency RepairCostIncVatBefDed
        {
            get { return (Currency)Attributes["RepairCostIncVatBefDed"].Value; }
			set { Attributes["RepairCostIncVatBefDed"].Value = (object) value; }

        }
		public Currency RustProofingAmt
        {
            get { return (Currency)Attributes["RustProofingAmt"].Value; }
			set { Attributes["RustProofingAmt"].Value = (object) value; }

        }
		public Currency SalvageLabour
        {
            get { return (Currency)Attributes["SalvageLabour"].Value; }
			set { Attributes["SalvageLabour"].Value = (object) value; }

        }
		public Currency SalvagePartsAmt
        {
            get { return (Currency)Attributes["SalvagePartsAmt"].Value; }
			set { Attributes["SalvagePartsAmt"].Value = (object) value; }

        }
		public Currency Savings
        {
            get { return (Currency)Attributes["Savings"].Value; }
			set { Attributes["Savings"].Value = (object) value; }

        }
		public Currency SpecialLabour
        {
            get { return (Currency)Attributes["SpecialLabour"].Value; }
			set { Attributes["SpecialLabour"].Value = (object) value; }

        }
		public Currency SubjectToCheckAmt
        {
            get { return (Currency)Attributes["SubjectToCheckAmt"].Value; }
			set { Attributes["SubjectToCheckAmt"].Value = (object) value; }

        }
		public Currency SundryPartsAmt
        {
            get { return (Currency)Attributes["SundryPartsAmt"].Value; }
			set { Attributes["SundryPartsAmt"].Value = (object) value; }

        }
		/// <summary>
		/// This getter unboxes to Double like the other Pcnt properties, so the stored object must
		/// be a boxed Double for the read to succeed.
		/// </summary>
		public Double SundryPartsPcnt
        {
            get { return (Double)Attributes["SundryPartsPcnt"].Value; }
			set { Attributes["SundryPartsPcnt"].Value = (object) value; }

        }
		public Currency SupplementaryWorkAmt
        {
            get { return (Currency)Attributes["SupplementaryWorkAmt"].Value; }
			set { Attributes["SupplementaryWorkAmt"].Value = (object) value; }

        }
		public Currency TFullAmt
        {
            get { return (Currency)Attributes["TFullAmt"].Value; }
			set { Attributes["TFullAmt"].Value = (object) value; }

        }
		public Currency TMeasuredAmt
        {
            get { return (Currency)Attributes["TMeasuredAmt"].Value; }
			set { Attributes["TMeasuredAmt"].Value = (object) value; }

        }
		public Currency TotalAdditionalAmt
        {
            get { return (Currency)Attributes["TotalAdditionalAmt"].Value; }
			set { Attributes["TotalAdditionalAmt"].Value = (object) value; }

        }
		public Currency TotalAdditionalAmtIncCP
        {
            get { return (Currency)Attributes["TotalAdditionalAmtIncCP"].Value; }
			set { Attributes["TotalAdditionalAmtIncCP"].Value = (object) value; }

        }
		/// <summary>
		/// TotalDeductionAmt is a stored value and is not summed from the individual deduction
		/// properties. Keeping it consistent with them is the caller's job.
		/// </summary>
		public Currency TotalDeductionAmt
        {
            get { return (Currency)Attributes["TotalDeductionAmt"].Value; }
			set { Attributes["TotalDeductionAmt"].Value = (object) value; }

        }
		public Currency TotalExtrasAmt
        {
            get { return (Currency)Attributes["TotalExtrasAmt"].Value; }
			set { Attributes["TotalExtrasAmt"].Value = (object) value; }

        }
		public Currency TotalIrePlaMatAmt
        {
            get { return (Currency)Attributes["TotalIrePlaMatAmt"].Value; }
			set { Attributes["TotalIrePlaMatAmt"].Value = (object) value; }

        }
		/// <summary>
		/// Like every Total property here, this one only stores what it is given. Setting a
		/// LabourAmt value or LabourPanelMechAmt does not change it.
		/// </summary>
		public Currency TotalLabourAmt
        {
            get { return (Currency)Attributes["TotalLabourAmt"].Value; }
			set { Attributes["TotalLabourAmt"].Value = (object) value; }

        }
		/// <summary>
		/// TotalLabourAmtExCP is a separate key from TotalLabourAmt. The two are never compared or
		/// derived from each other in this class.
		/// </summary>
		public Currency TotalLabourAmtExCP
        {
            get { return (Currency)Attributes["TotalLabourAmtExCP"].Value; }
			set { Attributes["TotalLabourAmtExCP"].Value = (object) value; }

        }
		public Currency TotalPaintMaterialAmt
        {
            get { return (Currency)Attributes["TotalPaintMaterialAmt"].Value; }
			set { Attributes["TotalPaintMaterialAmt"].Value = (object) value; }

        }
		public Currency TotalPartsAmt
        {
            get { return (Currency)Attributes["TotalPartsAmt"].Value; }
			set { Attributes["TotalPartsAmt"].Value = (object) value; }

        }
		/// <summary>
		/// TotalWUClass1FAK and TotalWUFAK are the only getters without Pcnt or Pct in their names
		/// that unbox to Double. A boxed value of any other numeric type under either key makes the
		/// read throw.
		/// </summary>
		public Double TotalWUClass1FAK
        {
            get { return (Double)Attributes["TotalWUClass1FAK"].Value; }
			set { Attributes["TotalWUClass1FAK"].Value = (object) value; }

        }
		public Double TotalWUFAK
        {
            get { return (Double)Attributes["TotalWUFAK"].Value; }
			set { Attributes["TotalWUFAK"].Value = (object) value; }

        }
		public Currency TotUBHollowCavAmt
        {
            get { return (Currency)Attributes["TotUBHollowCavAmt"].Value; }
			set { Attributes["TotUBHollowCavAmt"].Value = (object) value; }

        }
		public Currency TPrtAmtCon
        {
            get { return (Currency)Attributes["TPrtAmtCon"].Value; }
			set { Attributes["TPrtAmtCon"].Value = (object) value; }

        }
		public Currency TPrtGrossVal
        {
            get { return (Currency)Attributes["TPrtGrossVal"].Value; }
			set { Attributes["TPrtGrossVal"].Value = (object) value; }

        }
		public Currency TPrtsDisc
        {
            get { return (Currency)Attributes["TPrtsDisc"].Value; }
			set { Attributes["TPrtsDisc"].Value = (object) value; }

        }
		public Currency TPrtsDiscF
        {
            get { return (Currency)Attributes["TPrtsDiscF"].Value; }
			set { Attributes["TPrtsDiscF"].Value = (object) value; }

        }
		public Currency TransportCost
        {
            get { return (Currency)Attributes["TransportCost"].Value; }
			set { Attributes["TransportCost"].Value = (object) value; }

        }
		public Currency UpholsteryAmt
        {
            get { return (Currency)Attributes["UpholsteryAmt"].Value; }
			set { Attributes["UpholsteryAmt"].Value = (object) value; }

        }
		/// <summary>
		/// VatAmtBefDed is stored as given, like RepairCostIncVatBefDed. No VAT rate is held or
		/// applied in this class.
		/// </summary>
		public Currency VatAmtBefDed
        {
            get { return (Currency)Attributes["VatAmtBefDed"].Value; }
			set { Attributes["VatAmtBefDed"].Value = (object) value; }

        }
		public Currency VisualAlignmentAmt
        {
            get { return (Currency)Attributes["VisualAlignmentAmt"].Value; }
			set { Attributes["VisualAlignmentAmt"].Value = (object) value; }

        }
		public Currency WasteCollectionPaintMat
        {
            get { return (Currency)Attributes["WasteCollectionPaintMat"].Value; }
			set { Attributes["WasteCollectionPaintMat"].Value = (object) value; }

        }
		/// <summary>
		/// This is a Double like the other Pct and Pcnt values. The amount WasteCollectionPaintMat
		/// is not recalculated when this changes.
		/// </summary>
		public Double WasteCollectionPctPaintMat
        {
            get { return (Double)Attributes["WasteCollectionPctPaintMat"].Value; }
			set { Attributes["WasteCollectionPctPaintMat"].Value = (object) value; }

        }
		public Double WasteCollectionPctSpareParts
        {
            get { return (Double)Attributes["WasteCollectionPctSpareParts"].Value; }
			set { Attributes["WasteCollectionPctSpareParts"].Value = (object) value; }

        }
		public Currency WasteCollectionSpareParts
        {
            get { return (Currency)Attributes["WasteCollectionSpareParts"].Value; }
			set { Attributes["WasteCollectionSpareParts"].Value = (object) value; }

        }
		/// <summary>
		/// This is the last scalar property. Its key is also the last one registered and the last
		/// IsNull indicator, so the three lists end at the same name.
		/// </summary>
		public Currency WasteCollectionTotalAmt
        {
            get { return (Currency)Attributes["WasteCollectionTotalAmt"].Value; }
			set { Attributes["WasteCollectionTotalAmt"].Value = (object) value; }

        }
				
		#region List Associations
	
		/// <summary>
		/// Reads the child list from the inherited Associated collection, under the key named in
		/// the first Association attribute on the class. There is only a getter, so the list
		/// reference cannot be replaced through this property.
		/// </summary>
		public EntityList<RepairTypeTotals> RepairTypeTotals
		{
			// The explicit cast throws InvalidCastException if AsList yields an object that is not
			// an EntityList of RepairTypeTotals.
			get { return (EntityList<RepairTypeTotals>) Associated["RepairTypeTotals"].AsList; }
		}
		
		/// <summary>
		/// Holds association keys as constants, so callers can write
		/// GeneralCosts.Association.RepairTypeTotals instead of a literal. The property above does
		/// not use this constant and reads its own literal.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// A const is copied into calling assemblies when they compile. Changing this text
			/// means rebuilding those assemblies as well as this one.
			/// </summary>
			public const string RepairTypeTotals = "RepairTypeTotals";
		}
		#endregion List Associations
		

	
		/// <summary>
		/// These constants let callers name a value by key without a typed property. Inside
		/// GeneralCosts, the simple name Attribute refers to this nested class and hides
		/// System.Attribute, so code in this class that means the framework type must qualify it.
		/// </summary>
		public static class Attribute
		{
			/// <summary>
			/// Each constant's text equals its own name and the key used by the matching property
			/// and IsNull entry. They are listed in the same order as the registrations, so a
			/// side-by-side check shows any gap.
			/// </summary>
			public const string AdhesiveSealMatAmt = "AdhesiveSealMatAmt";
			public const string BettermentDedPartsAmt = "BettermentDedPartsAmt";
			public const string BodyFillerAmt = "BodyFillerAmt";
			public const string CorrProtection01Amt = "CorrProtection01Amt";
			public const string CorrProtection02Amt = "CorrProtection02Amt";
			public const string DamageNotCovered = "DamageNotCovered";
			public const string DeductionAdditionalAmt = "DeductionAdditionalAmt";
			public const string DeductionAmt = "DeductionAmt";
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
			public const string DiscountAmt = "DiscountAmt";
			public const string DiscountPrePaidAmt = "DiscountPrePaidAmt";
			public const string DiscountPrePaidPcnt = "DiscountPrePaidPcnt";
			public const string DiscountSoonPaidAmt = "DiscountSoonPaidAmt";
			public const string DiscountSoonPaidPcnt = "DiscountSoonPaidPcnt";
			public const string EmergencyRprAmt = "EmergencyRprAmt";
			public const string Estimate = "Estimate";
			public const string FinNetValue = "FinNetValue";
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
			public const string LabourAmt6 = "LabourAmt6";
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
			public const string PartsSupplied = "PartsSupplied";
			public const string PnlLabourCESSTaxAmt = "PnlLabourCESSTaxAmt";
			public const string PnlLabourServiceTaxAmt = "PnlLabourServiceTaxAmt";
			public const string PolishingAmt = "PolishingAmt";
			public const string PrtDiscAmt = "PrtDiscAmt";
			public const string PrtNetValue = "PrtNetValue";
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
			public const string TFullAmt = "TFullAmt";
			public const string TMeasuredAmt = "TMeasuredAmt";
			public const string TotalAdditionalAmt = "TotalAdditionalAmt";
			public const string TotalAdditionalAmtIncCP = "TotalAdditionalAmtIncCP";
			public const string TotalDeductionAmt = "TotalDeductionAmt";
			public const string TotalExtrasAmt = "TotalExtrasAmt";
			public const string TotalIrePlaMatAmt = "TotalIrePlaMatAmt";
			public const string TotalLabourAmt = "TotalLabourAmt";
			public const string TotalLabourAmtExCP = "TotalLabourAmtExCP";
			public const string TotalPaintMaterialAmt = "TotalPaintMaterialAmt";
			public const string TotalPartsAmt = "TotalPartsAmt";
			public const string TotalWUClass1FAK = "TotalWUClass1FAK";
			public const string TotalWUFAK = "TotalWUFAK";
			public const string TotUBHollowCavAmt = "TotUBHollowCavAmt";
			public const string TPrtAmtCon = "TPrtAmtCon";
			public const string TPrtGrossVal = "TPrtGrossVal";
			public const string TPrtsDisc = "TPrtsDisc";
			public const string TPrtsDiscF = "TPrtsDiscF";
			public const string TransportCost = "TransportCost";
			public const string UpholsteryAmt = "UpholsteryAmt";
			public const string VatAmtBefDed = "VatAmtBefDed";
			public const string VisualAlignmentAmt = "VisualAlignmentAmt";
			public const string WasteCollectionPaintMat = "WasteCollectionPaintMat";
			public const string WasteCollectionPctPaintMat = "WasteCollectionPctPaintMat";
			public const string WasteCollectionPctSpareParts = "WasteCollectionPctSpareParts";
			public const string WasteCollectionSpareParts = "WasteCollectionSpareParts";
			/// <summary>
			/// This is the last constant. The same const-copying rule described for Association
			/// applies to every entry in this class.
			/// </summary>
			public const string WasteCollectionTotalAmt = "WasteCollectionTotalAmt";
			
		}

        #endregion
    }

    #endregion

    #region GeneralCosts - IsNull
    /// <summary>
    /// Holds one NullIndicator per GeneralCosts key and exposes each through a read-only property
    /// of the same name. For example, IsNull.DepGlassAmt is the indicator built from the same entry
    /// that the DepGlassAmt property reads. After construction it keeps no reference to the
    /// collection, only to the indicators built from its entries.
    /// </summary>
    public class GeneralCostsIsNull
    {
		#region Constructor

		/// <summary>
		/// Resolves every key immediately from the owner's attribute collection, so it must run
		/// after all keys are registered. GeneralCosts does this as the last step of its
		/// constructor. The collection is indexed by string literals, not by the
		/// GeneralCosts.Attribute constants.
		/// </summary>
		public GeneralCostsIsNull(IAttributeCollection attributes)
        {
			// Each indicator is given the entry object itself, the same object whose Value the
			// GeneralCosts properties read, rather than the value it currently holds.
			m_AdhesiveSealMatAmt = new NullIndicator(attributes["AdhesiveSealMatAmt"]);
			m_BettermentDedPartsAmt = new NullIndicator(attributes["BettermentDedPartsAmt"]);
			m_BodyFillerAmt = new NullIndicator(attributes["BodyFillerAmt"]);
			m_CorrProtection01Amt = new NullIndicator(attributes["CorrProtection01Amt"]);
			m_CorrProtection02Amt = new NullIndicator(attributes["CorrProtection02Amt"]);
			m_DamageNotCovered = new NullIndicator(attributes["DamageNotCovered"]);
			m_DeductionAdditionalAmt = new NullIndicator(attributes["DeductionAdditionalAmt"]);
			m_DeductionAmt = new NullIndicator(attributes["DeductionAmt"]);
			m_DeductionCAfterVatAmt = new NullIndicator(attributes["DeductionCAfterVatAmt"]);
			// Indicators are created for Double keys exactly as for Currency ones. The constructor
			// does not consult the type each key was registered with.
			m_DeductionCAfterVatPcnt = new NullIndicator(attributes["DeductionCAfterVatPcnt"]);
			m_DeductionCBeforeVatAmt = new NullIndicator(attributes["DeductionCBeforeVatAmt"]);
			m_DeductionCBeforeVatPcnt = new NullIndicator(attributes["DeductionCBeforeVatPcnt"]);
			m_DeductionRepairCostPC = new NullIndicator(attributes["DeductionRepairCostPC"]);
			m_DeductionReusePartsAmt = new NullIndicator(attributes["DeductionReusePartsAmt"]);
			m_DepFiberglassAmt = new NullIndicator(attributes["DepFiberglassAmt"]);
			m_DepGlassAmt = new NullIndicator(attributes["DepGlassAmt"]);
			m_DepMetalAmt = new NullIndicator(attributes["DepMetalAmt"]);
			m_DepOtherAmt = new NullIndicator(attributes["DepOtherAmt"]);
			m_DepPlasticAmt = new NullIndicator(attributes["DepPlasticAmt"]);
			m_DiscountAmt = new NullIndicator(attributes["DiscountAmt"]);
			m_DiscountPrePaidAmt = new NullIndicator(attributes["DiscountPrePaidAmt"]);
			m_DiscountPrePaidPcnt = new NullIndicator(attributes["DiscountPrePaidPcnt"]);
			m_DiscountSoonPaidAmt = new NullIndicator(attributes["DiscountSoonPaidAmt"]);
			m_DiscountSoonPaidPcnt = new NullIndicator(attributes["DiscountSoonPaidPcnt"]);
			m_EmergencyRprAmt = new NullIndicator(attributes["EmergencyRprAmt"]);
			m_Estimate = new NullIndicator(attributes["Estimate"]);
			m_FinNetValue = new NullIndicator(attributes["FinNetValue"]);
			m_FixedLabourPanMechAmt = new NullIndicator(attributes["FixedLabourPanMechAmt"]);
			m_FixedNonStdItemsAmt = new NullIndicator(attributes["FixedNonStdItemsAmt"]);
			m_HollowCavityLabour = new NullIndicator(attributes["HollowCavityLabour"]);
			m_HollowCavSealMatAmt = new NullIndicator(attributes["HollowCavSealMatAmt"]);
			m_IntermediateRepairCostsExVat = new NullIndicator(attributes["IntermediateRepairCostsExVat"]);
			m_IREMaterial = new NullIndicator(attributes["IREMaterial"]);
			// Like the properties, the labour indicators start at LabourAmt2. No LabourAmt1 entry
			// is looked up.
			m_LabourAmt2 = new NullIndicator(attributes["LabourAmt2"]);
			m_LabourAmt3 = new NullIndicator(attributes["LabourAmt3"]);
			m_LabourAmt4 = new NullIndicator(attributes["LabourAmt4"]);
			m_LabourAmt5 = new NullIndicator(attributes["LabourAmt5"]);
			m_LabourAmt6 = new NullIndicator(attributes["LabourAmt6"]);
			m_LabourPanelMechAmt = new NullIndicator(attributes["LabourPanelMechAmt"]);
			m_LbrAmtDecrease = new NullIndicator(attributes["LbrAmtDecrease"]);
			m_LbrAmtIncrease = new NullIndicator(attributes["LbrAmtIncrease"]);
			m_LbrDeductReUsePrts = new NullIndicator(attributes["LbrDeductReUsePrts"]);
			m_MeasuringAmt = new NullIndicator(attributes["MeasuringAmt"]);
			m_OverAllDiscountAmt = new NullIndicator(attributes["OverAllDiscountAmt"]);
			m_PanMechLabourDiscntAmount = new NullIndicator(attributes["PanMechLabourDiscntAmount"]);
			m_PartsAmt = new NullIndicator(attributes["PartsAmt"]);
			m_PartsAmtCalmeZa = new NullIndicator(attributes["PartsAmtCalmeZa"]);
			m_PartsAmtBInpart = new NullIndicator(attributes["PartsAmtBInpart"]);
			m_PartsAmtInpart = new NullIndicator(attributes["PartsAmtInpart"]);
			m_PartsAmtOther = new NullIndicator(attributes["PartsAmtOther"]);
			m_PartsSaving = new NullIndicator(attributes["PartsSaving"]);
			m_PartsSupplied = new NullIndicator(attributes["PartsSupplied"]);
			m_PnlLabourCESSTaxAmt = new NullIndicator(attributes["PnlLabourCESSTaxAmt"]);
			m_PnlLabourServiceTaxAmt = new NullIndicator(attributes["PnlLabourServiceTaxAmt"]);
			m_PolishingAmt = new NullIndicator(attributes["PolishingAmt"]);
			m_PrtDiscAmt = new NullIndicator(attributes["PrtDiscAmt"]);
			m_PrtNetValue = new NullIndicator(attributes["PrtNetValue"]);
			m_RailageAmt = new NullIndicator(attributes["RailageAmt"]);
			m_RepairCostAmt = new NullIndicator(attributes["RepairCostAmt"]);
			m_RepairCostIncVatBefDed = new NullIndicator(attributes["RepairCostIncVatBefDed"]);
			m_RustProofingAmt = new NullIndicator(attributes["RustProofingAmt"]);
			m_SalvageLabour = new NullIndicator(attributes["SalvageLabour"]);
			m_SalvagePartsAmt = new NullIndicator(attributes["SalvagePartsAmt"]);
			m_Savings = new NullIndicator(attributes["Savings"]);
			m_SpecialLabour = new NullIndicator(attributes["SpecialLabour"]);
			m_SubjectToCheckAmt = new NullIndicator(attributes["SubjectToCheckAmt"]);
			m_SundryPartsAmt = new NullIndicator(attributes["SundryPartsAmt"]);
			m_SundryPartsPcnt = new NullIndicator(attributes["SundryPartsPcnt"]);
			m_SupplementaryWorkAmt = new NullIndicator(attributes["SupplementaryWorkAmt"]);
			m_TFullAmt = new NullIndicator(attributes["TFullAmt"]);
			m_TMeasuredAmt = new NullIndicator(attributes["TMeasuredAmt"]);
			m_TotalAdditionalAmt = new NullIndicator(attributes["TotalAdditionalAmt"]);
			m_TotalAdditionalAmtIncCP = new NullIndicator(attributes["TotalAdditionalAmtIncCP"]);
			m_TotalDeductionAmt = new NullIndicator(attributes["TotalDeductionAmt"]);
			m_TotalExtrasAmt = new NullIndicator(attributes["TotalExtrasAmt"]);
			m_TotalIrePlaMatAmt = new NullIndicator(attributes["TotalIrePlaMatAmt"]);
			m_TotalLabourAmt = new NullIndicator(attributes["TotalLabourAmt"]);
			m_TotalLabourAmtExCP = new NullIndicator(attributes["TotalLabourAmtExCP"]);
			m_TotalPaintMaterialAmt = new NullIndicator(attributes["TotalPaintMaterialAmt"]);
			m_TotalPartsAmt = new NullIndicator(attributes["TotalPartsAmt"]);
			m_TotalWUClass1FAK = new NullIndicator(attributes["TotalWUClass1FAK"]);
			m_TotalWUFAK = new NullIndicator(attributes["TotalWUFAK"]);
			m_TotUBHollowCavAmt = new NullIndicator(attributes["TotUBHollowCavAmt"]);
			m_TPrtAmtCon = new NullIndicator(attributes["TPrtAmtCon"]);
			m_TPrtGrossVal = new NullIndicator(attributes["TPrtGrossVal"]);
			m_TPrtsDisc = new NullIndicator(attributes["TPrtsDisc"]);
			m_TPrtsDiscF = new NullIndicator(attributes["TPrtsDiscF"]);
			m_TransportCost = new NullIndicator(attributes["TransportCost"]);
			m_UpholsteryAmt = new NullIndicator(attributes["UpholsteryAmt"]);
			m_VatAmtBefDed = new NullIndicator(attributes["VatAmtBefDed"]);
			m_VisualAlignmentAmt = new NullIndicator(attributes["VisualAlignmentAmt"]);
			m_WasteCollectionPaintMat = new NullIndicator(attributes["WasteCollectionPaintMat"]);
			m_WasteCollectionPctPaintMat = new NullIndicator(attributes["WasteCollectionPctPaintMat"]);
			m_WasteCollectionPctSpareParts = new NullIndicator(attributes["WasteCollectionPctSpareParts"]);
			m_WasteCollectionSpareParts = new NullIndicator(attributes["WasteCollectionSpareParts"]);
			// This is the last lookup. A key added to GeneralCosts but not here would have no
			// indicator, because nothing checks that the two lists cover the same keys.
			m_WasteCollectionTotalAmt = new NullIndicator(attributes["WasteCollectionTotalAmt"]);
		}
		
		#endregion

		#region Public properties

		/// <summary>
		/// Each field sits beside its property rather than before the constructor. All of them are
		/// assigned there from a new expression, so none is null once construction finishes.
		/// </summary>
		private NullIndicator m_AdhesiveSealMatAmt;
		/// <summary>
		/// There is only a getter, so callers cannot replace the indicator. The same object is
		/// returned on every call.
		/// </summary>
		public NullIndicator AdhesiveSealMatAmt
		{
			get { return m_AdhesiveSealMatAmt; }
		}
		
		private NullIndicator m_BettermentDedPartsAmt;
		public NullIndicator BettermentDedPartsAmt
		{
			get { return m_BettermentDedPartsAmt; }
		}
		
		private NullIndicator m_BodyFillerAmt;
		public NullIndicator BodyFillerAmt
		{
			get { return m_BodyFillerAmt; }
		}
		
		private NullIndicator m_CorrProtection01Amt;
		public NullIndicator CorrProtection01Amt
		{
			get { return m_CorrProtection01Amt; }
		}
		
		private NullIndicator m_CorrProtection02Amt;
		public NullIndicator CorrProtection02Amt
		{
			get { return m_CorrProtection02Amt; }
		}
		
		private NullIndicator m_DamageNotCovered;
		public NullIndicator DamageNotCovered
		{
			get { return m_DamageNotCovered; }
		}
		
		private NullIndicator m_DeductionAdditionalAmt;
		public NullIndicator DeductionAdditionalAmt
		{
			get { return m_DeductionAdditionalAmt; }
		}
		
		private NullIndicator m_DeductionAmt;
		public NullIndicator DeductionAmt
		{
			get { return m_DeductionAmt; }
		}
		
		private NullIndicator m_DeductionCAfterVatAmt;
		public NullIndicator DeductionCAfterVatAmt
		{
			get { return m_DeductionCAfterVatAmt; }
		}
		
		/// <summary>
		/// The indicator for a Double key is a NullIndicator like all the others. Callers use it
		/// the same way whether the value's property returns Currency or Double.
		/// </summary>
		private NullIndicator m_DeductionCAfterVatPcnt;
		public NullIndicator DeductionCAfterVatPcnt
		{
			get { return m_DeductionCAfterVatPcnt; }
		}
		
		private NullIndicator m_DeductionCBeforeVatAmt;
		public NullIndicator DeductionCBeforeVatAmt
		{
			get { return m_DeductionCBeforeVatAmt; }
		}
		
		private NullIndicator m_DeductionCBeforeVatPcnt;
		public NullIndicator DeductionCBeforeVatPcnt
		{
			get { return m_DeductionCBeforeVatPcnt; }
		}
		
		private NullIndicator m_DeductionRepairCostPC;
		public NullIndicator DeductionRepairCostPC
		{
			get { return m_DeductionRepairCostPC; }
		}
		
		private NullIndicator m_DeductionReusePartsAmt;
		public NullIndicator DeductionReusePartsAmt
		{
			get { return m_DeductionReusePartsAmt; }
		}
		
		private NullIndicator m_DepFiberglassAmt;
		public NullIndicator DepFiberglassAmt
		{
			get { return m_DepFiberglassAmt; }
		}
		
		private NullIndicator m_DepGlassAmt;
		public NullIndicator DepGlassAmt
		{
			get { return m_DepGlassAmt; }
		}
		
		private NullIndicator m_DepMetalAmt;
		public NullIndicator DepMetalAmt
		{
			get { return m_DepMetalAmt; }
		}
		
		private NullIndicator m_DepOtherAmt;
		public NullIndicator DepOtherAmt
		{
			get { return m_DepOtherAmt; }
		}
		
		private NullIndicator m_DepPlasticAmt;
		public NullIndicator DepPlasticAmt
		{
			get { return m_DepPlasticAmt; }
		}
		
		private NullIndicator m_DiscountAmt;
		public NullIndicator DiscountAmt
		{
			get { return m_DiscountAmt; }
		}
		
		private NullIndicator m_DiscountPrePaidAmt;
		public NullIndicator DiscountPrePaidAmt
		{
			get { return m_DiscountPrePaidAmt; }
		}
		
		private NullIndicator m_DiscountPrePaidPcnt;
		public NullIndicator DiscountPrePaidPcnt
		{
			get { return m_DiscountPrePaidPcnt; }
		}
		
		private NullIndicator m_DiscountSoonPaidAmt;
		public NullIndicator DiscountSoonPaidAmt
		{
			get { return m_DiscountSoonPaidAmt; }
		}
		
		private NullIndicator m_DiscountSoonPaidPcnt;
		public NullIndicator DiscountSoonPaidPcnt
		{
			get { return m_DiscountSoonPaidPcnt; }
		}
		
		private NullIndicator m_EmergencyRprAmt;
		public NullIndicator EmergencyRprAmt
		{
			get { return m_EmergencyRprAmt; }
		}
		
		private NullIndicator m_Estimate;
		public NullIndicator Estimate
		{
			get { return m_Estimate; }
		}
		
		private NullIndicator m_FinNetValue;
		public NullIndicator FinNetValue
		{
			get { return m_FinNetValue; }
		}
		
		private NullIndicator m_FixedLabourPanMechAmt;
		public NullIndicator FixedLabourPanMechAmt
		{
			get { return m_FixedLabourPanMechAmt; }
		}
		
		private NullIndicator m_FixedNonStdItemsAmt;
		public NullIndicator FixedNonStdItemsAmt
		{
			get { return m_FixedNonStdItemsAmt; }
		}
		
		private NullIndicator m_HollowCavityLabour;
		public NullIndicator HollowCavityLabour
		{
			get { return m_HollowCavityLabour; }
		}
		
		private NullIndicator m_HollowCavSealMatAmt;
		public NullIndicator HollowCavSealMatAmt
		{
			get { return m_HollowCavSealMatAmt; }
		}
		
		private NullIndicator m_IntermediateRepairCostsExVat;
		public NullIndicator IntermediateRepairCostsExVat
		{
			get { return m_IntermediateRepairCostsExVat; }
		}
		
		private NullIndicator m_IREMaterial;
		public NullIndicator IREMaterial
		{
			get { return m_IREMaterial; }
		}
		
		/// <summary>
		/// This is the first of the five labour indicators, matching the LabourAmt2 through
		/// LabourAmt6 properties one for one.
		/// </summary>
		private NullIndicator m_LabourAmt2;
		public NullIndicator LabourAmt2
		{
			get { return m_LabourAmt2; }
		}
		
		private NullIndicator m_LabourAmt3;
		public NullIndicator LabourAmt3
		{
			get { return m_LabourAmt3; }
		}
		
		private NullIndicator m_LabourAmt4;
		public NullIndicator LabourAmt4
		{
			get { return m_LabourAmt4; }
		}
		
		private NullIndicator m_LabourAmt5;
		public NullIndicator LabourAmt5
		{
			get { return m_LabourAmt5; }
		}
		
		private NullIndicator m_LabourAmt6;
		public NullIndicator LabourAmt6
		{
			get { return m_LabourAmt6; }
		}
		
		private NullIndicator m_LabourPanelMechAmt;
		public NullIndicator LabourPanelMechAmt
		{
			get { return m_LabourPanelMechAmt; }
		}
		
		private NullIndicator m_LbrAmtDecrease;
		public NullIndicator LbrAmtDecrease
		{
			get { return m_LbrAmtDecrease; }
		}
		
		private NullIndicator m_LbrAmtIncrease;
		public NullIndicator LbrAmtIncrease
		{
			get { return m_LbrAmtIncrease; }
		}
		
		private NullIndicator m_LbrDeductReUsePrts;
		public NullIndicator LbrDeductReUsePrts
		{
			get { return m_LbrDeductReUsePrts; }
		}
		
		private NullIndicator m_MeasuringAmt;
		public NullIndicator MeasuringAmt
		{
			get { return m_MeasuringAmt; }
		}
		
		private NullIndicator m_OverAllDiscountAmt;
		public NullIndicator OverAllDiscountAmt
		{
			get { return m_OverAllDiscountAmt; }
		}
		
		private NullIndicator m_PanMechLabourDiscntAmount;
		public NullIndicator PanMechLabourDiscntAmount
		{
			get { return m_PanMechLabourDiscntAmount; }
		}
		
		/// <summary>
		/// The indicator for PartsAmt is separate from those for its variants and for
		/// TotalPartsAmt. Each reflects only its own entry.
		/// </summary>
		private NullIndicator m_PartsAmt;
		public NullIndicator PartsAmt
		{
			get { return m_PartsAmt; }
		}
		
		private NullIndicator m_PartsAmtCalmeZa;
		public NullIndicator PartsAmtCalmeZa
		{
			get { return m_PartsAmtCalmeZa; }
		}
		
		private NullIndicator m_PartsAmtBInpart;
		public NullIndicator PartsAmtBInpart
		{
			get { return m_PartsAmtBInpart; }
		}
		
		private NullIndicator m_PartsAmtInpart;
		public NullIndicator PartsAmtInpart
		{
			get { return m_PartsAmtInpart; }
		}
		
		private NullIndicator m_PartsAmtOther;
		public NullIndicator PartsAmtOther
		{
			get { return m_PartsAmtOther; }
		}
		
		private NullIndicator m_PartsSaving;
		public NullIndicator PartsSaving
		{
			get { return m_PartsSaving; }
		}
		
		private NullIndicator m_PartsSupplied;
		public NullIndicator PartsSupplied
		{
			get { return m_PartsSupplied; }
		}
		
		private NullIndicator m_PnlLabourCESSTaxAmt;
		public NullIndicator PnlLabourCESSTaxAmt
		{
			get { return m_PnlLabourCESSTaxAmt; }
		}
		
		private NullIndicator m_PnlLabourServiceTaxAmt;
		public NullIndicator PnlLabourServiceTaxAmt
		{
			get { return m_PnlLabourServiceTaxAmt; }
		}
		
		private NullIndicator m_PolishingAmt;
		public NullIndicator PolishingAmt
		{
			get { return m_PolishingAmt; }
		}
		
		private NullIndicator m_PrtDiscAmt;
		public NullIndicator PrtDiscAmt
		{
			get { return m_PrtDiscAmt; }
		}
		
		private NullIndicator m_PrtNetValue;
		public NullIndicator PrtNetValue
		{
			get { return m_PrtNetValue; }
		}
		
		private NullIndicator m_RailageAmt;
		public NullIndicator RailageAmt
		{
			get { return m_RailageAmt; }
		}
		
		private NullIndicator m_RepairCostAmt;
		public NullIndicator RepairCostAmt
		{
			get { return m_RepairCostAmt; }
		}
		
		private NullIndicator m_RepairCostIncVatBefDed;
		public NullIndicator RepairCostIncVatBefDed
		{
			get { return m_RepairCostIncVatBefDed; }
		}
		
		private NullIndicator m_RustProofingAmt;
		public NullIndicator RustProofingAmt
		{
			get { return m_RustProofingAmt; }
		}
		
		private NullIndicator m_SalvageLabour;
		public NullIndicator SalvageLabour
		{
			get { return m_SalvageLabour; }
		}
		
		private NullIndicator m_SalvagePartsAmt;
		public NullIndicator SalvagePartsAmt
		{
			get { return m_SalvagePartsAmt; }
		}
		
		private NullIndicator m_Savings;
		public NullIndicator Savings
		{
			get { return m_Savings; }
		}
		
		private NullIndicator m_SpecialLabour;
		public NullIndicator SpecialLabour
		{
			get { return m_SpecialLabour; }
		}
		
		private NullIndicator m_SubjectToCheckAmt;
		public NullIndicator SubjectToCheckAmt
		{
			get { return m_SubjectToCheckAmt; }
		}
		
		private NullIndicator m_SundryPartsAmt;
		public NullIndicator SundryPartsAmt
		{
			get { return m_SundryPartsAmt; }
		}
		
		private NullIndicator m_SundryPartsPcnt;
		public NullIndicator SundryPartsPcnt
		{
			get { return m_SundryPartsPcnt; }
		}
		
		private NullIndicator m_SupplementaryWorkAmt;
		public NullIndicator SupplementaryWorkAmt
		{
			get { return m_SupplementaryWorkAmt; }
		}
		
		private NullIndicator m_TFullAmt;
		public NullIndicator TFullAmt
		{
			get { return m_TFullAmt; }
		}
		
		private NullIndicator m_TMeasuredAmt;
		public NullIndicator TMeasuredAmt
		{
			get { return m_TMeasuredAmt; }
		}
		
		private NullIndicator m_TotalAdditionalAmt;
		public NullIndicator TotalAdditionalAmt
		{
			get { return m_TotalAdditionalAmt; }
		}
		
		private NullIndicator m_TotalAdditionalAmtIncCP;
		public NullIndicator TotalAdditionalAmtIncCP
		{
			get { return m_TotalAdditionalAmtIncCP; }
		}
		
		private NullIndicator m_TotalDeductionAmt;
		public NullIndicator TotalDeductionAmt
		{
			get { return m_TotalDeductionAmt; }
		}
		
		private NullIndicator m_TotalExtrasAmt;
		public NullIndicator TotalExtrasAmt
		{
			get { return m_TotalExtrasAmt; }
		}
		
		private NullIndicator m_TotalIrePlaMatAmt;
		public NullIndicator TotalIrePlaMatAmt
		{
			get { return m_TotalIrePlaMatAmt; }
		}
		
		private NullIndicator m_TotalLabourAmt;
		public NullIndicator TotalLabourAmt
		{
			get { return m_TotalLabourAmt; }
		}
		
		private NullIndicator m_TotalLabourAmtExCP;
		public NullIndicator TotalLabourAmtExCP
		{
			get { return m_TotalLabourAmtExCP; }
		}
		
		private NullIndicator m_TotalPaintMaterialAmt;
		public NullIndicator TotalPaintMaterialAmt
		{
			get { return m_TotalPaintMaterialAmt; }
		}
		
		private NullIndicator m_TotalPartsAmt;
		public NullIndicator TotalPartsAmt
		{
			get { return m_TotalPartsAmt; }
		}
		
		/// <summary>
		/// TotalWUClass1FAK and TotalWUFAK are Double-typed keys. Their indicators come from the
		/// same entries the Double getters unbox.
		/// </summary>
		private NullIndicator m_TotalWUClass1FAK;
		public NullIndicator TotalWUClass1FAK
		{
			get { return m_TotalWUClass1FAK; }
		}
		
		private NullIndicator m_TotalWUFAK;
		public NullIndicator TotalWUFAK
		{
			get { return m_TotalWUFAK; }
		}
		
		private NullIndicator m_TotUBHollowCavAmt;
		public NullIndicator TotUBHollowCavAmt
		{
			get { return m_TotUBHollowCavAmt; }
		}
		
		private NullIndicator m_TPrtAmtCon;
		public NullIndicator TPrtAmtCon
		{
			get { return m_TPrtAmtCon; }
		}
		
		private NullIndicator m_TPrtGrossVal;
		public NullIndicator TPrtGrossVal
		{
			get { return m_TPrtGrossVal; }
		}
		
		private NullIndicator m_TPrtsDisc;
		public NullIndicator TPrtsDisc
		{
			get { return m_TPrtsDisc; }
		}
		
		private NullIndicator m_TPrtsDiscF;
		public NullIndicator TPrtsDiscF
		{
			get { return m_TPrtsDiscF; }
		}
		
		private NullIndicator m_TransportCost;
		public NullIndicator TransportCost
		{
			get { return m_TransportCost; }
		}
		
		private NullIndicator m_UpholsteryAmt;
		public NullIndicator UpholsteryAmt
		{
			get { return m_UpholsteryAmt; }
		}
		
		private NullIndicator m_VatAmtBefDed;
		public NullIndicator VatAmtBefDed
		{
			get { return m_VatAmtBefDed; }
		}
		
		private NullIndicator m_VisualAlignmentAmt;
		public NullIndicator VisualAlignmentAmt
		{
			get { return m_VisualAlignmentAmt; }
		}
		
		private NullIndicator m_WasteCollectionPaintMat;
		public NullIndicator WasteCollectionPaintMat
		{
			get { return m_WasteCollectionPaintMat; }
		}
		
		private NullIndicator m_WasteCollectionPctPaintMat;
		public NullIndicator WasteCollectionPctPaintMat
		{
			get { return m_WasteCollectionPctPaintMat; }
		}
		
		private NullIndicator m_WasteCollectionPctSpareParts;
		public NullIndicator WasteCollectionPctSpareParts
		{
			get { return m_WasteCollectionPctSpareParts; }
		}
		
		private NullIndicator m_WasteCollectionSpareParts;
		public NullIndicator WasteCollectionSpareParts
		{
			get { return m_WasteCollectionSpareParts; }
		}
		
		/// <summary>
		/// This is the last indicator field, closing the list in the same order as the
		/// registrations, properties and constants of GeneralCosts.
		/// </summary>
		private NullIndicator m_WasteCollectionTotalAmt;
		public NullIndicator WasteCollectionTotalAmt
		{
			get { return m_WasteCollectionTotalAmt; }
		}
		
		#endregion
    }

    #endregion
}

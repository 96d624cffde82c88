/*
 * Parses, rebuilds and maps one fixed-width record of signed cost totals: a two-character record
 * ID followed by 34 numeric fields. Load hands the raw line to GetFromString, which reads the
 * fields in LengthLookup order into the public members. GetStringFromData appends them back in the
 * same order and widths. MapDoc acts only while the mapper is reading, and copies the amounts into
 * named attributes of the mapper's GeneralCosts, PaintCosts and Calculation objects. Until Load
 * runs, both of those methods work on the empty instances the constructor creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Field order here matches parse order. Every numeric field is read with TwoDecimalPlaces
    /// except the two percentage fields, which use OneDecimalPlace.
    /// </summary>
    class XRecord90 : XRecordBase
    {
        /// <summary>
        /// Two-character record code; MapDoc pairs it with the literal "90".
        /// </summary>
        public XRecordString recID;
        public XRecordDouble labourPanelMechAmt;
        public XRecordDouble labourPaintAmount;
        public XRecordDouble fixedLabPanelMecAmt;
        public XRecordDouble fixedLabourPaintAmt;
        public XRecordDouble fixedNonStdItemsAmt;
        public XRecordDouble supplementaryWkAmt;
        public XRecordDouble hrsDedReusePartsAmt;
        public XRecordDouble totalLabourAmount;
        public XRecordDouble corrProtExtAmount;
        public XRecordDouble corrProtIntAmount;
        public XRecordDouble ttsMETTotalWU;
        public XRecordDouble ttsMETOverlapWU;
        public XRecordDouble ttsPanelOverlapWU;
        public XRecordDouble ttsPanelTotalWU;
        public XRecordDouble totalExtrasAmount;
        public XRecordDouble totalAdditionalAmount;
        public XRecordDouble paintMaterialAmount;
        public XRecordDouble fixedPaintMaterialAmount;
        public XRecordDouble totalPaintMatAmt;
        public XRecordDouble partsAmount;
        public XRecordDouble sundryPartsAmount;
        public XRecordDouble sundryPartPcnt;
        public XRecordDouble dedAdditAmount;
        public XRecordDouble bodyFillerAmount;
        public XRecordDouble dedReusPartsAmount;
        public XRecordDouble totalPartsAmount;
        public XRecordDouble betDedPaintAmount;
        public XRecordDouble betDedPartsAmount;
        public XRecordDouble overallDiscountAmt;
        public XRecordDouble totalDedAmount;
        public XRecordDouble grandExcludingTotalAmount;
        public XRecordDouble vatAmountPcnt;
        public XRecordDouble vatAmount;
        public XRecordDouble grandTotalIncVATAmt;

        /// <summary>
        /// Character width of each field, indexed in parse order. Index 0 is the 2-character ID,
        /// indices 22 and 32 are the 5-character percentage fields, and the other 32 are 9 wide, so
        /// a full record spans 2 + 32 × 9 + 2 × 5 = 300 characters. Changing one width shifts every
        /// later field, and GetFromString and GetStringFromData both index this table.
        /// </summary>
        private int[] LengthLookup =
		{
			2,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			5,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			9,
			5,
			9,
			9
		};

        /// <summary>
        /// Gives every field its own empty instance, so no member is null before Load replaces
        /// them.
        /// </summary>
        public XRecord90()
        {
            recID = new XRecordString();
            labourPanelMechAmt = new XRecordDouble();
            labourPaintAmount = new XRecordDouble();
            fixedLabPanelMecAmt = new XRecordDouble();
            fixedLabourPaintAmt = new XRecordDouble();
            fixedNonStdItemsAmt = new XRecordDouble();
            supplementaryWkAmt = new XRecordDouble();
            hrsDedReusePartsAmt = new XRecordDouble();
            totalLabourAmount = new XRecordDouble();
            corrProtExtAmount = new XRecordDouble();
            corrProtIntAmount = new XRecordDouble();
            ttsMETTotalWU = new XRecordDouble();
            ttsMETOverlapWU = new XRecordDouble();
            ttsPanelOverlapWU = new XRecordDouble();
            ttsPanelTotalWU = new XRecordDouble();
            totalExtrasAmount = new XRecordDouble();
            totalAdditionalAmount = new XRecordDouble();
            paintMaterialAmount = new XRecordDouble();
            fixedPaintMaterialAmount = new XRecordDouble();
            totalPaintMatAmt = new XRecordDouble();
            partsAmount = new XRecordDouble();
            sundryPartsAmount = new XRecordDouble();
            sundryPartPcnt = new XRecordDouble();
            dedAdditAmount = new XRecordDouble();
            bodyFillerAmount = new XRecordDouble();
            dedReusPartsAmount = new XRecordDouble();
            totalPartsAmount = new XRecordDouble();
            betDedPaintAmount = new XRecordDouble();
            betDedPartsAmount = new XRecordDouble();
            overallDiscountAmt = new XRecordDouble();
            totalDedAmount = new XRecordDouble();
            grandExcludingTotalAmount = new XRecordDouble();
            vatAmountPcnt = new XRecordDouble();
            vatAmount = new XRecordDouble();
            grandTotalIncVATAmt = new XRecordDouble();
        }

        /// <summary>
        /// Entry point for a raw record line. Parsing replaces each field with the object its
        /// reader returns rather than updating the existing instance.
        /// </summary>
        public override void Load(string X90Record)
        {
            GetFromString(X90Record);
        }

        private void GetFromString(string XRecord)
        {
            // Any failure is rethrown as XRecordMapperException with the original as inner
            // exception. Fields assigned before the failing read keep their new objects, while
            // later ones keep whatever they held before.
            try
            {
                // section 01 - simple amounts
                recID = XRecordString.ReadString(ref XRecord, LengthLookup[0]);
                // The same string is passed by ref to every reader in turn, so each call must use
                // the width at its own index. Moving a line here without moving its LengthLookup
                // entry misreads every field after it.
                labourPanelMechAmt = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[1], TwoDecimalPlaces);
                labourPaintAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[2], TwoDecimalPlaces);
                fixedLabPanelMecAmt = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[3], TwoDecimalPlaces);
                fixedLabourPaintAmt = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[4], TwoDecimalPlaces);
                fixedNonStdItemsAmt = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[5], TwoDecimalPlaces);
                supplementaryWkAmt = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[6], TwoDecimalPlaces);
                hrsDedReusePartsAmt = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[7], TwoDecimalPlaces);
                totalLabourAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[8], TwoDecimalPlaces);
                corrProtExtAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[9], TwoDecimalPlaces);
                corrProtIntAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[10], TwoDecimalPlaces);
                ttsMETTotalWU = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[11], TwoDecimalPlaces);
                ttsMETOverlapWU = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[12], TwoDecimalPlaces);
                ttsPanelOverlapWU = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[13], TwoDecimalPlaces);
                ttsPanelTotalWU = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[14], TwoDecimalPlaces);
                totalExtrasAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[15], TwoDecimalPlaces);
                totalAdditionalAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[16], TwoDecimalPlaces);
                paintMaterialAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[17], TwoDecimalPlaces);
                fixedPaintMaterialAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[18], TwoDecimalPlaces);
                totalPaintMatAmt = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[19], TwoDecimalPlaces);
                partsAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[20], TwoDecimalPlaces);
                sundryPartsAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[21], TwoDecimalPlaces);
                sundryPartPcnt = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[22], OneDecimalPlace); // percentage amount
                dedAdditAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[23], TwoDecimalPlaces);
                bodyFillerAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[24], TwoDecimalPlaces);
                dedReusPartsAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[25], TwoDecimalPlaces);
                totalPartsAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[26], TwoDecimalPlaces);
                betDedPaintAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[27], TwoDecimalPlaces);
                betDedPartsAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[28], TwoDecimalPlaces);
                overallDiscountAmt = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[29], TwoDecimalPlaces);
                totalDedAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[30], TwoDecimalPlaces);
                grandExcludingTotalAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[31], TwoDecimalPlaces);
                vatAmountPcnt = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[32], OneDecimalPlace); // % amount
                vatAmount = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[33], TwoDecimalPlaces);
                grandTotalIncVATAmt = XRecordDouble.ReadSignDoubleND(ref XRecord, LengthLookup[34], TwoDecimalPlaces);


            }
            catch (Exception ex)
            {
                // The message is "Mapping " plus the runtime type name, e.g. "Mapping XRecord90".
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }
        }

        /// <summary>
        /// Rebuilds the record text in memory, appending each field with the same LengthLookup
        /// index and decimal setting used in GetFromString and with '0' as the last argument for
        /// every numeric field. The text is returned only if no field throws.
        /// </summary>
        public override string GetStringFromData()
        {
            var sb = new StringBuilder();
            try
            {
                // The ID goes through AsString at width 2 rather than through the signed numeric
                // formatter.
                sb.Append(AsString(recID, LengthLookup[0]));
                sb.Append(SignDoubleNDAsString(labourPanelMechAmt, LengthLookup[1], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(labourPaintAmount, LengthLookup[2], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(fixedLabPanelMecAmt, LengthLookup[3], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(fixedLabourPaintAmt, LengthLookup[4], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(fixedNonStdItemsAmt, LengthLookup[5], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(supplementaryWkAmt, LengthLookup[6], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(hrsDedReusePartsAmt, LengthLookup[7], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(totalLabourAmount, LengthLookup[8], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(corrProtExtAmount, LengthLookup[9], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(corrProtIntAmount, LengthLookup[10], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(ttsMETTotalWU, LengthLookup[11], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(ttsMETOverlapWU, LengthLookup[12], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(ttsPanelOverlapWU, LengthLookup[13], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(ttsPanelTotalWU, LengthLookup[14], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(totalExtrasAmount, LengthLookup[15], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(totalAdditionalAmount, LengthLookup[16], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(paintMaterialAmount, LengthLookup[17], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(fixedPaintMaterialAmount, LengthLookup[18], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(totalPaintMatAmt, LengthLookup[19], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(partsAmount, LengthLookup[20], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(sundryPartsAmount, LengthLookup[21], TwoDecimalPlaces, '0'));
                // Must stay OneDecimalPlace to match how GetFromString reads index 22; the same
                // holds for index 32 below.
                sb.Append(SignDoubleNDAsString(sundryPartPcnt, LengthLookup[22], OneDecimalPlace, '0'));
                sb.Append(SignDoubleNDAsString(dedAdditAmount, LengthLookup[23], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(bodyFillerAmount, LengthLookup[24], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(dedReusPartsAmount, LengthLookup[25], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(totalPartsAmount, LengthLookup[26], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(betDedPaintAmount, LengthLookup[27], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(betDedPartsAmount, LengthLookup[28], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(overallDiscountAmt, LengthLookup[29], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(totalDedAmount, LengthLookup[30], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(grandExcludingTotalAmount, LengthLookup[31], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(vatAmountPcnt, LengthLookup[32], OneDecimalPlace, '0'));
                sb.Append(SignDoubleNDAsString(vatAmount, LengthLookup[33], TwoDecimalPlaces, '0'));
                sb.Append(SignDoubleNDAsString(grandTotalIncVATAmt, LengthLookup[34], TwoDecimalPlaces, '0'));
            }
            catch (Exception ex)
            {
                // The message starts with "Exception mapping " rather than "Mapping ", so failures
                // while writing and while parsing produce different texts.
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Nothing happens unless Mapper.IsReading is true; there is no branch for the opposite
        /// direction.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {

            // Mapping from XRecord -> XAMD
            try
            {
                if (Mapper.IsReading) // XRecord -> XAMD
                {
                    // Pairs the record ID with the literal "90"; unlike the other calls it takes
                    // no attribute and no direction flag.
                    DDX(recID, "90");

                    // Each DDX call pairs one field with an attribute looked up by string key.
                    // Amounts go to GeneralCosts or PaintCosts, while the grand totals and VAT
                    // values go to Calculation, so renaming a key on those objects means changing
                    // it here too.
                    DDX(labourPanelMechAmt, Mapper.GeneralCosts.Attributes["LabourPanelMechAmt"], Mapper.IsReading);
                    DDX(labourPaintAmount, Mapper.PaintCosts.Attributes["TotalLabourPaintAmt"], Mapper.IsReading);
                    DDX(fixedLabPanelMecAmt, Mapper.GeneralCosts.Attributes["FixedLabourPanMechAmt"], Mapper.IsReading);
                    DDX(fixedLabourPaintAmt, Mapper.PaintCosts.Attributes["FixedLabourPaintAmt"], Mapper.IsReading);
                    DDX(fixedNonStdItemsAmt, Mapper.GeneralCosts.Attributes["FixedNonStdItemsAmt"], Mapper.IsReading);
                    DDX(supplementaryWkAmt, Mapper.GeneralCosts.Attributes["SupplementaryWorkAmt"], Mapper.IsReading);
                    DDX(hrsDedReusePartsAmt, Mapper.PaintCosts.Attributes["PearlescentPaintAmt"], Mapper.IsReading);
                    DDX(totalLabourAmount, Mapper.GeneralCosts.Attributes["TotalLabourAmt"], Mapper.IsReading);
                    DDX(corrProtExtAmount, Mapper.GeneralCosts.Attributes["CorrProtection01Amt"], Mapper.IsReading);
                    DDX(corrProtIntAmount, Mapper.GeneralCosts.Attributes["CorrProtection02Amt"], Mapper.IsReading);
                    DDX(totalExtrasAmount, Mapper.GeneralCosts.Attributes["TotalExtrasAmt"], Mapper.IsReading);
                    DDX(totalAdditionalAmount, Mapper.GeneralCosts.Attributes["TotalAdditionalAmt"], Mapper.IsReading);
                    DDX(paintMaterialAmount, Mapper.PaintCosts.Attributes["PaintMaterialAmt"], Mapper.IsReading);
                    DDX(fixedPaintMaterialAmount, Mapper.PaintCosts.Attributes["FixedPaintMaterialAmt"], Mapper.IsReading);
                    DDX(totalPaintMatAmt, Mapper.GeneralCosts.Attributes["TotalPaintMaterialAmt"], Mapper.IsReading);
                    DDX(partsAmount, Mapper.GeneralCosts.Attributes["PartsAmt"], Mapper.IsReading);
                    DDX(sundryPartsAmount, Mapper.GeneralCosts.Attributes["SundryPartsAmt"], Mapper.IsReading);
                    DDX(sundryPartPcnt, Mapper.GeneralCosts.Attributes["SundryPartsPcnt"], Mapper.IsReading);
                    DDX(dedAdditAmount, Mapper.GeneralCosts.Attributes["DeductionAdditionalAmt"], Mapper.IsReading);
                    DDX(bodyFillerAmount, Mapper.GeneralCosts.Attributes["BodyFillerAmt"], Mapper.IsReading);
                    DDX(dedReusPartsAmount, Mapper.GeneralCosts.Attributes["DeductionReusePartsAmt"], Mapper.IsReading);
                    DDX(totalPartsAmount, Mapper.GeneralCosts.Attributes["TotalPartsAmt"], Mapper.IsReading);
                    DDX(betDedPaintAmount, Mapper.PaintCosts.Attributes["BettermentDedPaintAmt"], Mapper.IsReading);
                    DDX(betDedPartsAmount, Mapper.GeneralCosts.Attributes["BettermentDedPartsAmt"], Mapper.IsReading);
                    // Replaces the parsed discount with a derived value before mapping it:
                    // totalDedAmount minus betDedPaintAmount minus betDedPartsAmount. For example,
                    // 150.00 − 30.00 − 20.00 gives 100.00. This needs all three inputs parsed
                    // first, and GetStringFromData afterwards writes this derived value instead of
                    // the one read from the line.
                    overallDiscountAmt.Value = totalDedAmount.Value - betDedPaintAmount.Value - betDedPartsAmount.Value;                    
                    DDX(overallDiscountAmt, Mapper.GeneralCosts.Attributes["OverallDiscountAmt"], Mapper.IsReading);
                    // totalDedAmount is mapped unchanged after serving as the minuend above.
                    DDX(totalDedAmount, Mapper.GeneralCosts.Attributes["TotalDeductionAmt"], Mapper.IsReading);
                    DDX(grandExcludingTotalAmount, Mapper.Calculation.Attributes["GrandTotalExcludingVAT"], Mapper.IsReading);
                    DDX(vatAmountPcnt, Mapper.Calculation.Attributes["VATPcnt"], Mapper.IsReading);
                    DDX(vatAmount, Mapper.Calculation.Attributes["VATAmt"], Mapper.IsReading);
                    DDX(grandTotalIncVATAmt, Mapper.Calculation.Attributes["GrandTotalIncludingVAT"], Mapper.IsReading);
                }
            }
            catch (Exception ex)
            {
                // This message names the record file rather than the runtime type, unlike the two
                // other wrappers in this class.
                throw new XRecordMapperException("Mapping Document in XRec_90.cs", ex);
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}

/*
 * Converts one fixed-width text record, whose two-character identifier is "65", to and from
 * paint-cost values on the mapper's PaintCosts entity. Load slices the text into typed fields in a
 * fixed order, and GetStringFromData writes the same fields back in that order with zero padding.
 * MapDoc exchanges each field with the matching PaintCosts attribute through DDX. All three
 * methods index the shared LengthLookup array by field position, so field order, widths and the
 * trailing numeric argument given to each double must stay in step across them. When any unit
 * count is nonzero, MapDoc also folds the repair and surface unit counts into the new-part count
 * and recalculates the new-part and index-change amounts.
 */
using System;
using System.Text;
using System.Collections.Generic;

using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Holds one record's values as XRecord wrappers; Load replaces every field with a freshly read
	/// instance, so the initializers only matter for a record that is written or mapped before it
	/// has been loaded.
	/// </summary>
	internal class XRecord65 : XRecordBase
	{
		#region Init Section.
		private XRecordString recID = new XRecordString();
		/// <summary>
		/// The five work-unit doubles are read and written with 1 as the last argument, while the
		/// money amounts that follow use 2. The reader and the writer must receive the same
		/// argument for each field.
		/// </summary>
		private XRecordDouble paintWU = new XRecordDouble();
        private XRecordDouble prepPanelsOffCar = new XRecordDouble();
        private XRecordDouble prepSinglePanelOffCar = new XRecordDouble();
        private XRecordDouble preparePartsWU = new XRecordDouble();
		private XRecordDouble totalPaintWU = new XRecordDouble();
		private XRecordDouble labourPaintAmt = new XRecordDouble();
		private XRecordDouble fixedLabourPaintAmt = new XRecordDouble();
		private XRecordDouble totalLabourPaintAmt = new XRecordDouble();

		/// <summary>
		/// The new part, repair, repair1 and surface groups each hold an area count and a unit
		/// count of width 5, followed by an amount of width 9, and appear in that order in the
		/// record.
		/// </summary>
		private XRecordInt newPartAreaCount = new XRecordInt();
		private XRecordInt newPartUnitCount = new XRecordInt();
		private XRecordDouble newPartAmt = new XRecordDouble();

		private XRecordInt repairAreaCount = new XRecordInt();
		private XRecordInt repairUnitCount = new XRecordInt();
		private XRecordDouble repairAmt = new XRecordDouble();

		private XRecordInt repair1AreaCount = new XRecordInt();
		private XRecordInt repair1UnitCount = new XRecordInt();
		private XRecordDouble repair1Amt = new XRecordDouble();

		private XRecordInt surfaceAreaCount = new XRecordInt();
		private XRecordInt surfaceUnitCount = new XRecordInt();
		private XRecordDouble surfaceAmt = new XRecordDouble();
		/// <summary>
		/// totalUnits lies outside the unit-count merge in MapDoc, so it keeps its mapped value
		/// when the other unit counts are folded together.
		/// </summary>
		private XRecordInt totalUnits = new XRecordInt();
		private XRecordDouble sundryCostsAmt = new XRecordDouble();
		private XRecordDouble preparePaintSundryAmt = new XRecordDouble();
		private XRecordDouble indexChangeAmt = new XRecordDouble();
		private XRecordDouble calcLabourPcnt = new XRecordDouble();
		private XRecordDouble paintMaterialAmt = new XRecordDouble();

		/// <summary>
		/// Widths of the 27 fields in record order, indexed the same way by GetFromString and
		/// GetStringFromData. They add up to 181 characters: 2 for recID, 6 for each work-unit
		/// value, 5 for each count and for calcLabourPcnt, and 9 for each amount.
		/// </summary>
		int[] LengthLookup = new int[27] {
			2, 6, 6, 6, 6, 6, 9, 9, 9, 5, 5, 9, 5, 5, 9, 5, 5, 9, 5, 5, 9, 5, 9, 9, 9, 5, 9 };
		#endregion

		public XRecord65() { }

		#region IRecord Members
		/// <summary>
		/// Fills every field from the given record text; any parse failure comes out of
		/// GetFromString as an XRecordMapperException.
		/// </summary>
		public override void Load(String xRecDataString)
		{
			GetFromString(xRecDataString);
		}
		/// <summary>
		/// Reads the fields strictly left to right, each call taking the next LengthLookup width.
		/// Adding a field means inserting its width at the same index in LengthLookup and shifting
		/// every later index, in this method and in GetStringFromData alike.
		/// </summary>
		private void  GetFromString(String XRecord)
		{
            // The working copy is passed by ref so each reader can replace it with what is left;
            // the method's parameter itself is never reassigned.
            String XRecGlobalString = @XRecord;
			try
			{
                recID = XRecordString.ReadString(ref XRecGlobalString, LengthLookup[0]);
                paintWU = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[1], 1);
                prepPanelsOffCar = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[2], 1);
				prepSinglePanelOffCar = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[3], 1);
				preparePartsWU = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[4], 1);
				totalPaintWU = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[5], 1);
				labourPaintAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[6], 2);
				fixedLabourPaintAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[7], 2);
				totalLabourPaintAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[8], 2);
                newPartAreaCount = XRecordInt.ReadSignInteger(ref XRecGlobalString, LengthLookup[9]);
                newPartUnitCount = XRecordInt.ReadSignInteger(ref XRecGlobalString, LengthLookup[10]);
				newPartAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[11], 2);
                repairAreaCount = XRecordInt.ReadSignInteger(ref XRecGlobalString, LengthLookup[12]);
                repairUnitCount = XRecordInt.ReadSignInteger(ref XRecGlobalString, LengthLookup[13]);
				repairAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[14], 2);
                repair1AreaCount = XRecordInt.ReadSignInteger(ref XRecGlobalString, LengthLookup[15]);
                repair1UnitCount = XRecordInt.ReadSignInteger(ref XRecGlobalString, LengthLookup[16]);
				repair1Amt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[17], 2);
                surfaceAreaCount = XRecordInt.ReadSignInteger(ref XRecGlobalString, LengthLookup[18]);
                surfaceUnitCount = XRecordInt.ReadSignInteger(ref XRecGlobalString, LengthLookup[19]);
				surfaceAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[20], 2);
                totalUnits = XRecordInt.ReadSignInteger(ref XRecGlobalString, LengthLookup[21]);
				sundryCostsAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[22], 2);
				preparePaintSundryAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[23], 2);
				indexChangeAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[24], 2);
				calcLabourPcnt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[25], 1);
				paintMaterialAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[26], 2);
			}
			catch (Exception e)
			{
				// Wraps any failure with the record type name and keeps the original exception as
				// the inner exception.
				throw new XRecordMapperException("Mapping " + GetType().Name, e);
			}
		}

        /// <summary>
        /// Builds the record text by appending each field at its LengthLookup width, in the same
        /// order GetFromString reads them; numeric fields are padded with '0'.
        /// </summary>
        public override String GetStringFromData()
        {
            StringBuilder XRecord = new StringBuilder();
            try
            {
                // recID is written with the plain string form and no pad character, unlike every
                // numeric field below.
                XRecord.Append(AsString(recID, LengthLookup[0]));
                XRecord.Append(SignDoubleNDAsString(paintWU, LengthLookup[1], 1, '0'));
                XRecord.Append(SignDoubleNDAsString(prepPanelsOffCar, LengthLookup[2], 1, '0'));
                XRecord.Append(SignDoubleNDAsString(prepSinglePanelOffCar, LengthLookup[3], 1, '0'));
                XRecord.Append(SignDoubleNDAsString(preparePartsWU, LengthLookup[4], 1, '0'));
                XRecord.Append(SignDoubleNDAsString(totalPaintWU, LengthLookup[5], 1, '0'));
                XRecord.Append(SignDoubleNDAsString(labourPaintAmt, LengthLookup[6], 2, '0'));
                XRecord.Append(SignDoubleNDAsString(fixedLabourPaintAmt, LengthLookup[7], 2, '0'));
                XRecord.Append(SignDoubleNDAsString(totalLabourPaintAmt, LengthLookup[8], 2, '0'));
                XRecord.Append(SignIntegerAsString(newPartAreaCount, LengthLookup[9], '0'));
                XRecord.Append(SignIntegerAsString(newPartUnitCount, LengthLookup[10], '0'));
                XRecord.Append(SignDoubleNDAsString(newPartAmt, LengthLookup[11], 2, '0'));
                XRecord.Append(SignIntegerAsString(repairAreaCount, LengthLookup[12], '0'));
                XRecord.Append(SignIntegerAsString(repairUnitCount, LengthLookup[13], '0'));
                XRecord.Append(SignDoubleNDAsString(repairAmt, LengthLookup[14], 2, '0'));
                XRecord.Append(SignIntegerAsString(repair1AreaCount, LengthLookup[15], '0'));
                XRecord.Append(SignIntegerAsString(repair1UnitCount, LengthLookup[16], '0'));
                XRecord.Append(SignDoubleNDAsString(repair1Amt, LengthLookup[17], 2, '0'));
                XRecord.Append(SignIntegerAsString(surfaceAreaCount, LengthLookup[18], '0'));
                XRecord.Append(SignIntegerAsString(surfaceUnitCount, LengthLookup[19], '0'));
                XRecord.Append(SignDoubleNDAsString(surfaceAmt, LengthLookup[20], 2, '0'));
                XRecord.Append(SignIntegerAsString(totalUnits, LengthLookup[21], '0'));
                XRecord.Append(SignDoubleNDAsString(sundryCostsAmt, LengthLookup[22], 2, '0'));
                XRecord.Append(SignDoubleNDAsString(preparePaintSundryAmt, LengthLookup[23], 2, '0'));
                XRecord.Append(SignDoubleNDAsString(indexChangeAmt, LengthLookup[24], 2, '0'));
                XRecord.Append(SignDoubleNDAsString(calcLabourPcnt, LengthLookup[25], 1, '0'));
                XRecord.Append(SignDoubleNDAsString(paintMaterialAmt, LengthLookup[26], 2, '0'));
            }
            catch (Exception e)
            {
                // The message prefix here is "Exception mapping", while GetFromString uses
                // "Mapping".
                throw new XRecordMapperException("Exception mapping " + GetType().Name, e);
            }
            return XRecord.ToString();
        }

        /// <summary>
        /// Exchanges every field with the PaintCosts attribute of the same name through DDX, in the
        /// direction given by Mapper.IsReading. Then, if any unit count is nonzero, it rewrites the
        /// unit counts and amounts and passes each changed field through DDX again.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                // recID is tied to the literal "65" rather than to a PaintCosts attribute.
                DDX(recID, "65");
                DDX(paintWU, Mapper.PaintCosts.Attributes["PaintWU"], Mapper.IsReading);
                DDX(prepPanelsOffCar, Mapper.PaintCosts.Attributes["PrepPanelsOffCar"], Mapper.IsReading);
                DDX(prepSinglePanelOffCar, Mapper.PaintCosts.Attributes["PrepSinglePanelOffCar"], Mapper.IsReading);
                DDX(preparePartsWU, Mapper.PaintCosts.Attributes["PreparePartsWU"], Mapper.IsReading);
                DDX(totalPaintWU, Mapper.PaintCosts.Attributes["TotalPaintWU"], Mapper.IsReading);
                DDX(labourPaintAmt, Mapper.PaintCosts.Attributes["LabourPaintAmt"], Mapper.IsReading);
                DDX(fixedLabourPaintAmt, Mapper.PaintCosts.Attributes["FixedLabourPaintAmt"], Mapper.IsReading);
                DDX(totalLabourPaintAmt, Mapper.PaintCosts.Attributes["TotalLabourPaintAmt"], Mapper.IsReading);
                DDX(newPartAreaCount, Mapper.PaintCosts.Attributes["NewPartAreaCount"], Mapper.IsReading);
                DDX(newPartUnitCount, Mapper.PaintCosts.Attributes["NewPartUnitCount"], Mapper.IsReading);
                DDX(newPartAmt, Mapper.PaintCosts.Attributes["NewPartAmt"], Mapper.IsReading);
                DDX(repairAreaCount, Mapper.PaintCosts.Attributes["RepairAreaCount"], Mapper.IsReading);
                DDX(repairUnitCount, Mapper.PaintCosts.Attributes["RepairUnitCount"], Mapper.IsReading);
                DDX(repairAmt, Mapper.PaintCosts.Attributes["RepairAmt"], Mapper.IsReading);
                DDX(repair1AreaCount, Mapper.PaintCosts.Attributes["Repair1AreaCount"], Mapper.IsReading);
                DDX(repair1UnitCount, Mapper.PaintCosts.Attributes["Repair1UnitCount"], Mapper.IsReading);
                DDX(repair1Amt, Mapper.PaintCosts.Attributes["Repair1Amt"], Mapper.IsReading);
                DDX(surfaceAreaCount, Mapper.PaintCosts.Attributes["SurfaceAreaCount"], Mapper.IsReading);
                DDX(surfaceUnitCount, Mapper.PaintCosts.Attributes["SurfaceUnitCount"], Mapper.IsReading);
                DDX(surfaceAmt, Mapper.PaintCosts.Attributes["SurfaceAmt"], Mapper.IsReading);
                DDX(totalUnits, Mapper.PaintCosts.Attributes["TotalUnits"], Mapper.IsReading);
                DDX(sundryCostsAmt, Mapper.PaintCosts.Attributes["SundryCostsAmt"], Mapper.IsReading);
                DDX(preparePaintSundryAmt, Mapper.PaintCosts.Attributes["PreparePaintSundryAmt"], Mapper.IsReading);
                DDX(indexChangeAmt, Mapper.PaintCosts.Attributes["IndexChangeAmt"], Mapper.IsReading);
                DDX(calcLabourPcnt, Mapper.PaintCosts.Attributes["CalcLabourPcnt"], Mapper.IsReading);
                DDX(paintMaterialAmt, Mapper.PaintCosts.Attributes["PaintMaterialAmt"], Mapper.IsReading);
        
                // The test includes newPartUnitCount itself, so the block runs even when only
                // new-part units are present, and it runs whatever Mapper.IsReading is. Example:
                // counts of 2, 1, 0 and 3 (new part, repair, repair1, surface) leave
                // newPartUnitCount at 6 and the other three at 0.
                if( (newPartUnitCount.Value!=0 || repairUnitCount.Value!=0 || repair1UnitCount.Value!=0) || surfaceUnitCount.Value!=0)
                {
                    // The other three unit counts are added in before they are zeroed below, so
                    // this line must stay ahead of those assignments.
                    newPartUnitCount.Value      += (repairUnitCount.Value + repair1UnitCount.Value + surfaceUnitCount.Value);
                    DDX(newPartUnitCount, Mapper.PaintCosts.Attributes["NewPartUnitCount"], Mapper.IsReading);
               
                    // Each changed field goes through DDX again right after it is set, using the
                    // same attribute key as in the first pass; a new change here needs its
                    // matching DDX call.
                    repairUnitCount.Value        = 0;    DDX(repairUnitCount, Mapper.PaintCosts.Attributes["RepairUnitCount"], Mapper.IsReading);
                    repair1UnitCount.Value       = 0;    DDX(repair1UnitCount, Mapper.PaintCosts.Attributes["Repair1UnitCount"], Mapper.IsReading);
                    surfaceUnitCount.Value       = 0;    DDX(surfaceUnitCount, Mapper.PaintCosts.Attributes["SurfaceUnitCount"], Mapper.IsReading);
               
                    // The repair, surface and repair1 amounts are cleared as well, leaving
                    // newPartAmt as the only part amount once the counts are merged.
                    repairAmt.Value              =   0;  DDX(repairAmt, Mapper.PaintCosts.Attributes["RepairAmt"], Mapper.IsReading);
                    surfaceAmt.Value             =   0;  DDX(surfaceAmt, Mapper.PaintCosts.Attributes["SurfaceAmt"], Mapper.IsReading);
                    repair1Amt.Value             =   0;  DDX(repair1Amt, Mapper.PaintCosts.Attributes["Repair1Amt"], Mapper.IsReading);

                    // Takes PaintMaterialAmt from Mapper.PaintCosts, not from the paintMaterialAmt
                    // field, and scales it by 100 over the rate's PaintIndex in Currency
                    // arithmetic. For example, 250 with a PaintIndex of 125 gives 200.
                    newPartAmt.Value			 =  (Double)(Mapper.PaintCosts.PaintMaterialAmt * (Currency)100.0 / (Currency)Mapper.Rate.PaintIndex);
                    // Rounded before it is stored, so indexChangeAmt below works from the rounded
                    // figure.
                    newPartAmt.Value             =  RoundTo(newPartAmt.Value,-2);
                    DDX(newPartAmt, Mapper.PaintCosts.Attributes["NewPartAmt"], Mapper.IsReading);

                    // The remainder of PaintMaterialAmt after the rounded newPartAmt, so the two
                    // add back to PaintMaterialAmt. With the numbers above it is 250 - 200 = 50.
                    indexChangeAmt.Value			 = (Double)(Mapper.PaintCosts.PaintMaterialAmt - (Currency)newPartAmt.Value);
                    DDX(indexChangeAmt, Mapper.PaintCosts.Attributes["IndexChangeAmt"], Mapper.IsReading);
                }
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping Document in XRec_65.cs", e);
            }
        }

        public override List<String> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

    }
}

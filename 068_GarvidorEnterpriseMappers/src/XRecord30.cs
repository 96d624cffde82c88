/*
 * Converts one fixed-width record of type 30 between its text form and its fields, and exchanges
 * those fields with the mapper's calculation, model and general-cost attributes. Load splits a
 * line into the thirteen fields in LengthLookup order. GetStringFromData joins them back using the
 * same widths. MapDoc moves the values to or from the mapper in the direction given by
 * Mapper.IsReading, and the vehicle name fields take a different route depending on
 * Mapper.IsFullVehicle. Failures in these steps are rethrown as an XRecordMapperException that
 * carries the original exception.
 */
namespace Garvidor.Enterprise.Mappers
{
   using System;
   using System.Collections.Generic;
   using System.Text;

   internal class XRecord30 : XRecordBase
   {
      public XRecordString recID;
      public XRecordString sumManufacturerText;
      public XRecordString sumModelText;
      public XRecordString sumSubModelText;
      public XRecordString sumEngineTypeText;
      public XRecordString sumTyreSizeText;
      public XRecordDouble sumRepairCostAmt;
      public XRecordDouble sumBettermentDeductionAmt;
      public XRecordDouble sumGrandTotalAmt;
      public XRecordDouble sumVATPcntAmt;
      public XRecordDouble sumVATAmt;
      public XRecordDouble sumGrandTotalIncVAT;
      public XRecordDouble sumSubjectToCheckAmt;
      /// <summary>
      /// Field widths in the order the fields appear in the line: the id takes 2 characters, the
      /// five text fields 20 each, the VAT percentage 5 and the other amounts 9, which makes 161
      /// characters in all. GetFromString and GetStringFromData index this table in the same order,
      /// so changing a width changes both the parsing and the output.
      /// </summary>
      private Int32[] LengthLookup = new Int32[] { 2, 20, 20, 20, 20, 20, 9, 9, 9, 5, 9, 9, 9 };

      /// <summary>
      /// Creates an instance for every field so none is null before Load or MapDoc replaces it.
      /// </summary>
      public XRecord30()
      {
         this.recID = new XRecordString();
         this.sumManufacturerText = new XRecordString();
         this.sumModelText = new XRecordString();
         this.sumSubModelText = new XRecordString();
         this.sumEngineTypeText = new XRecordString();
         this.sumTyreSizeText = new XRecordString();
         this.sumRepairCostAmt = new XRecordDouble();
         this.sumBettermentDeductionAmt = new XRecordDouble();
         this.sumGrandTotalAmt = new XRecordDouble();
         this.sumVATPcntAmt = new XRecordDouble();
         this.sumVATAmt = new XRecordDouble();
         this.sumGrandTotalIncVAT = new XRecordDouble();
         this.sumSubjectToCheckAmt = new XRecordDouble();
      }
      /// <summary>
      /// Replaces the fields with values parsed from the given line; see GetFromString.
      /// </summary>
      public override void Load(string X30Record)
      {
         this.GetFromString(X30Record);
      }
      private void GetFromString(string XRecord)
      {
         // tempString is a local copy passed by ref to each reader, so each call continues from
         // where the previous one stopped, and the calls must stay in the same order as the
         // widths.
         String tempString = XRecord;
         try
         {
            this.recID = XRecordString.ReadString(ref tempString, LengthLookup[0]);
            this.sumManufacturerText = XRecordString.ReadString(ref tempString, LengthLookup[1]);
            this.sumModelText = XRecordString.ReadString(ref tempString, LengthLookup[2]);
            this.sumSubModelText = XRecordString.ReadString(ref tempString, LengthLookup[3]);
            this.sumEngineTypeText = XRecordString.ReadString(ref tempString, LengthLookup[4]);
            this.sumTyreSizeText = XRecordString.ReadString(ref tempString, LengthLookup[5]);
            // Amounts are read with 2 as the last argument and the VAT percentage below with 1;
            // GetStringFromData passes the same numbers, so a loaded value is written back in the
            // same layout.
            this.sumRepairCostAmt = XRecordDouble.ReadSignDoubleND(ref tempString, LengthLookup[6], 2);
            this.sumBettermentDeductionAmt = XRecordDouble.ReadSignDoubleND(ref tempString, LengthLookup[7], 2);
            this.sumGrandTotalAmt = XRecordDouble.ReadSignDoubleND(ref tempString, LengthLookup[8], 2);
            this.sumVATPcntAmt = XRecordDouble.ReadSignDoubleND(ref tempString, LengthLookup[9], 1);
            this.sumVATAmt = XRecordDouble.ReadSignDoubleND(ref tempString, LengthLookup[10], 2);
            this.sumGrandTotalIncVAT = XRecordDouble.ReadSignDoubleND(ref tempString, LengthLookup[11], 2);
            this.sumSubjectToCheckAmt = XRecordDouble.ReadSignDoubleND(ref tempString, LengthLookup[12], 2);
         }
         catch (Exception exBase)
         {
            // The failure is wrapped with the class name and the original kept as the inner
            // exception; fields read before the failure keep their new values.
            throw new XRecordMapperException("Mapping " + this.GetType().Name, exBase);
         }
      }
      public override String GetStringFromData()
      {
         // Concatenates the fields in the same order and widths that GetFromString reads them,
         // with each numeric field written through SignDoubleNDAsString using '0' as the last
         // argument.
         StringBuilder rec30Sb = new StringBuilder();
         try
         {
            rec30Sb.Append(AsString(this.recID, LengthLookup[0]));
            rec30Sb.Append(AsString(this.sumManufacturerText, LengthLookup[1]));
            rec30Sb.Append(AsString(this.sumModelText, LengthLookup[2]));
            rec30Sb.Append(AsString(this.sumSubModelText, LengthLookup[3]));
            rec30Sb.Append(AsString(this.sumEngineTypeText, LengthLookup[4]));
            rec30Sb.Append(AsString(this.sumTyreSizeText, LengthLookup[5]));
            rec30Sb.Append(SignDoubleNDAsString(this.sumRepairCostAmt, LengthLookup[6], 2, '0'));
            rec30Sb.Append(SignDoubleNDAsString(this.sumBettermentDeductionAmt, LengthLookup[7], 2, '0'));
            rec30Sb.Append(SignDoubleNDAsString(this.sumGrandTotalAmt, LengthLookup[8], 2, '0'));
            rec30Sb.Append(SignDoubleNDAsString(this.sumVATPcntAmt, LengthLookup[9], 1, '0'));
            rec30Sb.Append(SignDoubleNDAsString(this.sumVATAmt, LengthLookup[10], 2, '0'));
            rec30Sb.Append(SignDoubleNDAsString(this.sumGrandTotalIncVAT, LengthLookup[11], 2, '0'));
            rec30Sb.Append(SignDoubleNDAsString(this.sumSubjectToCheckAmt, LengthLookup[12], 2, '0'));

         }
         catch (Exception exBase)
         {
            throw new XRecordMapperException("Exception mapping " + this.GetType().Name, exBase);
         }
         return rec30Sb.ToString();
      }
      /// <summary>
      /// Maps XRec_30 into the XRecordMapper members.
      /// </summary>
      /// <param name="Mapper">XRecordMapper where XRec_30 values are to be stored or read from</param>
      public override void MapDoc(XRecordMapper Mapper)
      {
         try
         {
            // The record id is passed to DDX together with the literal "30" for this record type.
            this.DDX(this.recID, "30");
            // For a full vehicle the manufacturer text comes from the record itself; otherwise it
            // is taken from the model's ManufacturerName and passed on to the calculation.
            if (Mapper.IsFullVehicle)
            {
               {
                  // A value of exactly "OPEL" is changed to "VAUXHALL" before the exchange, so
                  // both the calculation and, further down, the model attribute see the replaced
                  // name. The comparison is case-sensitive, so "Opel" is left unchanged.
                  if (this.sumManufacturerText.Value == "OPEL")
                     this.sumManufacturerText.Value = "VAUXHALL";
                  this.DDX(this.sumManufacturerText, Mapper.Calculation.Attributes["ManufacturerText"], Mapper.IsReading);
               }
            }
            else
            {
               //Make sure no blank values get through
               sumManufacturerText.IsBlank = false;
               // ToString throws if the ManufacturerName attribute is null; the catch below then
               // wraps that failure.
               sumManufacturerText.Value = Mapper.Model.Attributes["ManufacturerName"].ToString();
               DDX(sumManufacturerText, Mapper.Calculation.Attributes["ManufacturerText"], Mapper.IsReading);
            }
            // In the full-vehicle case the same field is also exchanged with the model's
            // ManufacturerName, after the calculation, so both attributes are tied to one value.
            if (Mapper.IsFullVehicle)
               this.DDX(this.sumManufacturerText, Mapper.Model.Attributes["ManufacturerName"], Mapper.IsReading);
            this.DDX(this.sumModelText, Mapper.Calculation.Attributes["ModelText"], Mapper.IsReading);
            // The sub-model text follows the same split: from the record for a full vehicle,
            // otherwise from the model's ModelName.
            if (Mapper.IsFullVehicle)
               this.DDX(this.sumSubModelText, Mapper.Calculation.Attributes["SubModelText"], Mapper.IsReading);
            else
            {
               sumSubModelText.Value = Mapper.Model.Attributes["ModelName"].ToString();
               DDX(sumSubModelText, Mapper.Calculation.Attributes["SubModelText"], Mapper.IsReading);
            }
            if (Mapper.IsFullVehicle)
            {
               // Before the exchange with the model's ModelName the sub-model text is upper-cased
               // and trimmed, so " gti " becomes "GTI"; the SubModelText exchange above has
               // already run with the value as it was.
               sumSubModelText.Value = sumSubModelText.Value.ToUpper().Trim();
               this.DDX(this.sumSubModelText, Mapper.Model.Attributes["ModelName"], Mapper.IsReading);
            }
            this.DDX(this.sumEngineTypeText, Mapper.Calculation.Attributes["EngineTypeText"], Mapper.IsReading);
            this.DDX(this.sumTyreSizeText, Mapper.Calculation.Attributes["TyreSizeText"], Mapper.IsReading);
            // The repair cost, deduction and subject-to-check amounts go to GeneralCosts, and the
            // totals and VAT values go to Calculation; the deduction field maps to
            // TotalDeductionAmt.
            this.DDX(this.sumRepairCostAmt, Mapper.GeneralCosts.Attributes["RepairCostAmt"], Mapper.IsReading);
            this.DDX(this.sumBettermentDeductionAmt, Mapper.GeneralCosts.Attributes["TotalDeductionAmt"], Mapper.IsReading);
            this.DDX(this.sumGrandTotalAmt, Mapper.Calculation.Attributes["GrandTotalExcludingVAT"], Mapper.IsReading);
            this.DDX(this.sumVATPcntAmt, Mapper.Calculation.Attributes["VATPcnt"], Mapper.IsReading);
            this.DDX(this.sumVATAmt, Mapper.Calculation.Attributes["VATAmt"], Mapper.IsReading);
            this.DDX(this.sumGrandTotalIncVAT, Mapper.Calculation.Attributes["GrandTotalIncludingVAT"], Mapper.IsReading);
            this.DDX(this.sumSubjectToCheckAmt, Mapper.GeneralCosts.Attributes["SubjectToCheckAmt"], Mapper.IsReading);
         }
         catch (Exception exBase)
         {
            // Any failure in the mapping steps is rethrown with the original as the inner
            // exception.
            throw new XRecordMapperException("Mapping XRec_30", exBase);
         }
      }
      public override List<string> GetListStringFromData()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}

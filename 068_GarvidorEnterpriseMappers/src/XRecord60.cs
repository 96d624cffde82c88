/*
 * Converts a fixed-width record of type 60 between text and fields and, when reading, turns it
 * into one Paint entity added to Mapper.Paint_List. Load splits the line into fourteen fields by
 * the widths in LengthLookup. GetStringFromData writes them back with the same widths, and MapDoc
 * copies the parsed fields into a new Paint. The trailing filler field is parsed and written but
 * not mapped. Failures in each step are rethrown as XRecordMapperException.
 */
namespace Garvidor.Enterprise.Mappers
{
   using System;
   using System.Text;
   using Garvidor.Enterprise.Entities;

   internal class XRecord60 : XRecordBase
   {
      public XRecordString recID;
      public XRecordString methodCode;
      public XRecordInt codeNumber;
      public XRecordString codeText;
      public XRecordString descriptionText;
      public XRecordDouble wuCount;
      public XRecordString wuIndicator;
      public XRecordInt areaCount;
      public XRecordString areaIndicator;
      public XRecordInt materialUnitsCount;
      public XRecordDouble bettermentDeductionPcnt;
      public XRecordDouble fixedRateAmt;
      public XRecordString fixedRateIndicator;
      public XRecordString filler;
      /// <summary>
      /// Widths in field order; index 10 is the two-character bettermentDeductionPcnt and the last,
      /// 37, belongs to the filler, for 128 characters in total.
      /// </summary>
      private Int32[] LengthLookup = new Int32[] { 2, 3, 4, 12, 40, 6, 1, 5, 1, 5, 2, 9, 1, 37 };

      public XRecord60()
      {
         this.recID = new XRecordString();
         this.methodCode = new XRecordString();
         this.codeNumber = new XRecordInt();
         this.codeText = new XRecordString();
         this.descriptionText = new XRecordString();
         this.wuCount = new XRecordDouble();
         this.wuIndicator = new XRecordString();
         this.areaCount = new XRecordInt();
         this.areaIndicator = new XRecordString();
         this.materialUnitsCount = new XRecordInt();
         this.bettermentDeductionPcnt = new XRecordDouble();
         this.fixedRateAmt = new XRecordDouble();
         this.fixedRateIndicator = new XRecordString();
         this.filler = new XRecordString();
      }
      public override void Load(string X60Record)
      {
         this.GetFromString(X60Record);
      }
      private void GetFromString(string XRecord)
      {
         // tempString is passed by ref to each reader in turn, so the calls must follow the order
         // of the widths.
         String tempString = XRecord;
         try
         {
            this.recID = XRecordString.ReadString(ref tempString, LengthLookup[0]);
            this.methodCode = XRecordString.ReadString(ref tempString, LengthLookup[1]);
            // codeNumber, areaCount and materialUnitsCount are read with ReadInt and written back
            // through AsString with the same widths.
            this.codeNumber = XRecordInt.ReadInt(ref tempString, LengthLookup[2]);
            this.codeText = XRecordString.ReadString(ref tempString, LengthLookup[3]);
            this.descriptionText = XRecordString.ReadString(ref tempString, LengthLookup[4]);
            this.wuCount = XRecordDouble.ReadSignDoubleND(ref tempString, LengthLookup[5], 1);
            this.wuIndicator = XRecordString.ReadString(ref tempString, LengthLookup[6]);
            this.areaCount = XRecordInt.ReadInt(ref tempString, LengthLookup[7]);
            this.areaIndicator = XRecordString.ReadString(ref tempString, LengthLookup[8]);
            this.materialUnitsCount = XRecordInt.ReadInt(ref tempString, LengthLookup[9]);
            this.bettermentDeductionPcnt = XRecordDouble.ReadDouble(ref tempString, LengthLookup[10]);
            this.fixedRateAmt = XRecordDouble.ReadSignDoubleND(ref tempString, LengthLookup[11], 2);
            this.fixedRateIndicator = XRecordString.ReadString(ref tempString, LengthLookup[12]);
            this.filler = XRecordString.ReadString(ref tempString, LengthLookup[13]);
         }
         catch (Exception exBase)
         {
            // Fields read before a failure keep their new values; the original exception becomes
            // the inner one.
            throw new XRecordMapperException("Mapping " + this.GetType().Name, exBase);
         }
      }
      public override String GetStringFromData()
      {
         // Writes the fields in the same order and widths that GetFromString reads them.
         StringBuilder rec60Sb = new StringBuilder();
         try
         {
            rec60Sb.Append(AsString(this.recID, LengthLookup[0]));
            rec60Sb.Append(AsString(this.methodCode, LengthLookup[1]));
            rec60Sb.Append(AsString(this.codeNumber, LengthLookup[2]));
            rec60Sb.Append(AsString(this.codeText, LengthLookup[3]));
            rec60Sb.Append(AsString(this.descriptionText, LengthLookup[4]));
            rec60Sb.Append(SignDoubleNDAsString(this.wuCount, LengthLookup[5], 1, '0'));
            rec60Sb.Append(AsString(this.wuIndicator, LengthLookup[6]));
            rec60Sb.Append(AsString(this.areaCount, LengthLookup[7]));
            rec60Sb.Append(AsString(this.areaIndicator, LengthLookup[8]));
            rec60Sb.Append(AsString(this.materialUnitsCount, LengthLookup[9]));
            // This field is written with 0 and a space as the extra arguments, where the other
            // numeric fields use a count and '0'; GetFromString reads it with ReadDouble and its
            // width alone.
            rec60Sb.Append(SignDoubleNDAsString(this.bettermentDeductionPcnt, LengthLookup[10], 0, ' '));
            rec60Sb.Append(SignDoubleNDAsString(this.fixedRateAmt, LengthLookup[11], 2, '0'));
            rec60Sb.Append(AsString(this.fixedRateIndicator, LengthLookup[12]));
            rec60Sb.Append(AsString(this.filler, LengthLookup[13]));
         }
         catch (Exception exBase)
         {
            throw new XRecordMapperException("Exception mapping " + this.GetType().Name, exBase);
         }
         return rec60Sb.ToString();
      }
      /// <summary>
      /// Maps XRec_60 into the XRecordMapper members.
      /// </summary>
      /// <param name="Mapper">XRecordMapper where XRec_60 values are to be stored or read from</param>
      public override void MapDoc(XRecordMapper Mapper)
      {
         try
         {
            // Nothing is mapped when writing, not even the record id; when reading, a new Paint is
            // filled and appended, one per loaded type-60 line.
            if (Mapper.IsReading)
            {
               Paint paint = new Paint();
               this.DDX(this.recID, "60");
               // The method code goes through DDX_Enum with RepairMethodEnum, which also receives
               // the whole mapper, instead of the plain DDX used for the other fields.
               this.DDX_Enum(Mapper, this.methodCode, paint.Attributes["RepairMethod"], typeof(RepairMethodEnum));
               this.DDX(this.codeNumber, paint.Attributes["GuideNumber"], Mapper.IsReading);
               this.DDX(this.codeText, paint.Attributes["CodeText"], Mapper.IsReading);
               this.DDX(this.descriptionText, paint.Attributes["DescriptionText"], Mapper.IsReading);
               this.DDX(this.wuCount, paint.Attributes["WUCount"], Mapper.IsReading);
               this.DDX(this.wuIndicator, paint.Attributes["WUIndicator"], Mapper.IsReading);
               this.DDX(this.areaCount, paint.Attributes["AreaCount"], Mapper.IsReading);
               this.DDX(this.areaIndicator, paint.Attributes["AreaIndicator"], Mapper.IsReading);
               this.DDX(this.materialUnitsCount, paint.Attributes["MaterialUnitsCount"], Mapper.IsReading);
               this.DDX(this.bettermentDeductionPcnt, paint.Attributes["BettermentDeductionPcnt"], Mapper.IsReading);
               this.DDX(this.fixedRateAmt, paint.Attributes["FixedRateAmt"], Mapper.IsReading);
               this.DDX(this.fixedRateIndicator, paint.Attributes["FixedRateIndicator"], Mapper.IsReading);

               // For any country code other than "G", a record description starting with "UK
               // UPLIFT" is replaced on the Paint after the DDX calls, so it overrides the text
               // just copied. The test reads the record field, which keeps its original value, and
               // is case-sensitive.
               if (Mapper.CountryCode != "G" && this.descriptionText.Value.StartsWith("UK UPLIFT"))
               {
                  paint.DescriptionText = "INCREASE SCRATCH-PROOF PAINT";
               }

               // Added only after all attributes are set, so a failure part-way leaves nothing in
               // the list.
               Mapper.Paint_List.Add(paint);
            }
         }
         catch (Exception exBase)
         {
            // Any failure while mapping is rethrown with the original as the inner exception.
            throw new XRecordMapperException("Mapping Document in " + "XRec_60.cs", exBase);
         }
      }
      public override System.Collections.Generic.List<string> GetListStringFromData()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}

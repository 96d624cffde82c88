/*
 * Converts a fixed-width record of type 50 between text and fields and, when reading, turns it
 * into one Labour entity added to the mapper's Labour_List. Load and GetStringFromData use the
 * same seven widths in the same order, so a loaded record can be written back field by field.
 * Errors in any step are rethrown as XRecordMapperException with the original as the inner
 * exception.
 */
namespace Garvidor.Enterprise.Mappers
{
   using System;
   using System.Text;
   using Garvidor.Enterprise.Entities;

   internal class XRecord50 : XRecordBase
   {
      public XRecordString recID;
      public XRecordString codeText;
      public XRecordString descriptionText;
      public XRecordDouble wuCount;
      public XRecordString wuIndicator;
      public XRecordDouble amount;
      public XRecordString amountIndicator;
      /// <summary>
      /// Widths in field order: id 2, code 12, description 40, wuCount 6, wuIndicator 1, amount 9,
      /// amountIndicator 1, which makes 71 characters in all.
      /// </summary>
      private Int32[] LengthLookup = new Int32[] { 2, 12, 40, 6, 1, 9, 1 };

      public XRecord50()
      {
         this.recID = new XRecordString();
         this.codeText = new XRecordString();
         this.descriptionText = new XRecordString();
         this.wuCount = new XRecordDouble();
         this.wuIndicator = new XRecordString();
         this.amount = new XRecordDouble();
         this.amountIndicator = new XRecordString();
      }
      public override void Load(string X50Record)
      {
         this.GetFromString(X50Record);
      }
      private void GetFromString(string XRecord)
      {
         // tempString is passed by ref to each reader in turn, so the calls must follow the order
         // of the widths.
         String tempString = XRecord;
         try
         {
            this.recID = XRecordString.ReadString(ref tempString, LengthLookup[0]);
            this.codeText = XRecordString.ReadString(ref tempString, LengthLookup[1]);
            this.descriptionText = XRecordString.ReadString(ref tempString, LengthLookup[2]);
            // wuCount is read with 1 as its last argument and amount with 2; GetStringFromData
            // passes the same values.
            this.wuCount = XRecordDouble.ReadSignDoubleND(ref tempString, LengthLookup[3], 1);
            this.wuIndicator = XRecordString.ReadString(ref tempString, LengthLookup[4]);
            this.amount = XRecordDouble.ReadSignDoubleND(ref tempString, LengthLookup[5], 2);
            this.amountIndicator = XRecordString.ReadString(ref tempString, LengthLookup[6]);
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
         // Writes the fields in the same order and widths that GetFromString reads, numbers padded
         // with '0'.
         StringBuilder rec50Sb = new StringBuilder();
         try
         {
            rec50Sb.Append(AsString(this.recID, LengthLookup[0]));
            rec50Sb.Append(AsString(this.codeText, LengthLookup[1]));
            rec50Sb.Append(AsString(this.descriptionText, LengthLookup[2]));
            rec50Sb.Append(SignDoubleNDAsString(this.wuCount, LengthLookup[3], 1, '0'));
            rec50Sb.Append(AsString(this.wuIndicator, LengthLookup[4]));
            rec50Sb.Append(SignDoubleNDAsString(this.amount, LengthLookup[5], 2, '0'));
            rec50Sb.Append(AsString(this.amountIndicator, LengthLookup[6]));
         }
         catch (Exception exBase)
         {
            throw new XRecordMapperException("Exception mapping " + this.GetType().Name, exBase);
         }
         return rec50Sb.ToString();
      }
      /// <summary>
      /// Maps XRec_50 into the XRecordMapper members.
      /// </summary>
      /// <param name="Mapper">XRecordMapper where XRec_50 values are to be stored or read from</param>
      public override void MapDoc(XRecordMapper Mapper)
      {
         try
         {
            this.DDX(this.recID, "50");
            // Beyond the id, only the reading direction does anything: a new Labour is filled from
            // this record's fields and appended, so each loaded type-50 line adds one entry. When
            // writing, no Labour data flows back into the fields.
            if (Mapper.IsReading)
            {
               Labour labour = new Labour();
               this.DDX(this.codeText, labour.Attributes["CodeText"], Mapper.IsReading);
               this.DDX(this.descriptionText, labour.Attributes["DescriptionText"], Mapper.IsReading);
               this.DDX(this.wuCount, labour.Attributes["WUCount"], Mapper.IsReading);
               this.DDX(this.wuIndicator, labour.Attributes["WUIndicator"], Mapper.IsReading);
               this.DDX(this.amount, labour.Attributes["Amount"], Mapper.IsReading);
               this.DDX(this.amountIndicator, labour.Attributes["AmountIndicator"], Mapper.IsReading);

               // Added only after all attributes are set, so a failure part-way leaves no
               // half-filled Labour in the list.
               Mapper.Labour_List.Add(labour);
            }
         }
         catch (Exception exBase)
         {
            throw new XRecordMapperException("Mapping Document in " + "XRec_50.cs", exBase);
         }
      }
      public override System.Collections.Generic.List<string> GetListStringFromData()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}

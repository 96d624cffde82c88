/*
 * Converts a type-40 record, made of a two-character id followed by repeating sections of code,
 * text and indicator, between text and an ArrayList of XRecord40Section objects. Load reads at
 * most ten sections and stops early once the input runs out, while GetStringFromData writes the id
 * and every section in the list. When reading a full vehicle, MapDoc turns each section into a
 * ModelOption on Mapper.ModelOption_list. Failures are rethrown as XRecordMapperException.
 */
namespace Garvidor.Enterprise.Mappers
{
   using System;
   using System.Collections;
   using System.Text;
   using Garvidor.Enterprise.Entities;

   internal class XRecord40 : XRecordBase
   {
      public XRecordString recID;
      /// <summary>
      /// Holds XRecord40Section items; the foreach loops cast each element to that type, so any
      /// other object placed here makes them throw.
      /// </summary>
      public ArrayList sections;
      private Int32[] LengthLookup = new Int32[] { 2 };
      /// <summary>
      /// Widths of one section: code 2, text 20, indicator 1, so each section takes 23 characters,
      /// and ten sections plus the id make 232.
      /// </summary>
      private Int32[] SectionLookup = new Int32[] { 2, 20, 1 };

      public XRecord40()
      {
         this.recID = new XRecordString();
         this.sections = new ArrayList();
      }
      public override void Load(string X40Record)
      {
         this.GetFromString(X40Record);
      }
      private void GetFromString(string XRecord)
      {
         int i;
         // Cleared before parsing so loading a second line does not append to the sections of the
         // first; this sits outside the try, so it happens even if parsing then fails.
         this.sections.Clear();
         try
         {
            // Trim drops surrounding whitespace so blank padding at the end does not count as more
            // sections. For example, an id plus two sections is 48 characters; padded with blanks,
            // and with a non-blank last indicator, it trims back to 48 and only two sections are
            // read.
            String tempString = XRecord.Trim();
            this.recID = XRecordString.ReadString(ref tempString, LengthLookup[0]);
            XRecord40Section sect;
            // At most ten sections are read, and anything after the tenth is ignored; the length
            // test skips the remaining iterations once the text is used up.
            for (i = 0; i < 10; i++)
            {
               if (tempString.Length > 0)
               {
                  sect = new XRecord40Section();
                  sect.Code = XRecordString.ReadString(ref tempString, SectionLookup[0]);
                  sect.Text = XRecordString.ReadString(ref tempString, SectionLookup[1]);
                  sect.Indicator = XRecordString.ReadString(ref tempString, SectionLookup[2]);
                  this.sections.Add(sect);
               }
            }
         }
         catch (Exception exBase)
         {
            throw new XRecordMapperException("Mapping " + this.GetType().Name, exBase);
         }
      }
      public override String GetStringFromData()
      {
         StringBuilder rec40Sb = new StringBuilder();
         try
         {
            rec40Sb.Append(AsString(this.recID, LengthLookup[0]));
            // Writes every section in the list with no ten-section limit, so the output is 2
            // characters plus 23 per section.
            foreach (XRecord40Section sect in sections)
            {
               rec40Sb.Append(AsString(sect.Code, SectionLookup[0]));
               rec40Sb.Append(AsString(sect.Text, SectionLookup[1]));
               rec40Sb.Append(AsString(sect.Indicator, SectionLookup[2]));
            }
         }
         catch (Exception exBase)
         {
            throw new XRecordMapperException("Exception mapping " + this.GetType().Name, exBase);
         }
         return rec40Sb.ToString();
      }
      /// <summary>
      /// Maps XRec_40 into the XRecordMapper members.
      /// </summary>
      /// <param name="Mapper">XRecordMapper where XRec_40 values are to be stored or read from</param>
      public override void MapDoc(XRecordMapper Mapper)
      {
         try
         {
            this.DDX(this.recID, "40");
            // Model options are created only when reading a full vehicle; otherwise only the id
            // goes through DDX.
            if (Mapper.IsReading && Mapper.IsFullVehicle)
            {
               foreach (XRecord40Section sect in this.sections)
               {
                  ModelOption modelOption = new ModelOption();
                  this.DDX(sect.Code, modelOption.Attributes["Code"], Mapper.IsReading);
                  this.DDX(sect.Text, modelOption.Attributes["Text"], Mapper.IsReading);
                  this.DDX(sect.Indicator, modelOption.Attributes["Ind"], Mapper.IsReading);
                  // One ModelOption is added per section, in section order.
                  Mapper.ModelOption_list.Add(modelOption);
               }
            }
         }
         catch (Exception exBase)
         {
            throw new XRecordMapperException("Mapping Document in " + "XRec_40.cs", exBase);
         }
      }
      public override System.Collections.Generic.List<string> GetListStringFromData()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
   /// <summary>
   /// One repeating section of a type-40 record; the constructor gives each part an instance so
   /// none is null before Load replaces them.
   /// </summary>
   internal class XRecord40Section
   {
      public XRecordString Code;
      public XRecordString Text;
      public XRecordString Indicator;
      public XRecord40Section()
      {
         this.Code = new XRecordString();
         this.Text = new XRecordString();
         this.Indicator = new XRecordString();
      }
   }
}

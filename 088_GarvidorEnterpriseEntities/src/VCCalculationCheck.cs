/*
 * VCCalculationCheck is a persisted document entity whose six fields live in the inherited
 * Attributes collection rather than in backing fields. The constructor registers each attribute by
 * key and type, then hands the same collection to a VCCalculationCheckIsNull. Every typed property
 * afterwards reads and writes Attributes by a key from the nested Attribute class.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities {

   [Serializable()]
   [PersistenceInfo("OBID", "VCCCHK")]
   [Association("VCCalculationCheck", "VCCalculation", 1)]
   public class VCCalculationCheck : DocumentEntity {
	   /// <summary>
	   /// Assigned once in the constructor and exposed read-only through IsNull.
	   /// </summary>
	   private VCCalculationCheckIsNull m_IsNull;
	   
      /// <summary>
      /// These keys serve two roles: InitialiseAttributes registers each attribute under one, and
      /// each property later indexes Attributes with the same string, so both sides must stay
      /// spelled alike.
      /// </summary>
      public static class Attribute {

         public const string Amount = "Amount";
         public const string DescriptionText = "DescriptionText";
         public const string PartsVatAmt = "PartsVatAmt";
         public const string RegNum = "RegNum";
         public const string RegOrder = "RegOrder";
         public const string VCStatus = "VCStatus";
      }

      public VCCalculationCheckIsNull IsNull { get { return m_IsNull; } }

      /// <summary>
      /// The middle number is 0 for every non-string attribute and 20 for the one string,
      /// DescriptionText.
      /// </summary>
      private void InitialiseAttributes() {
         AddAttributeInfo(Attribute.Amount, 0, typeof(Currency));
         AddAttributeInfo(Attribute.DescriptionText, 20, typeof(string));
         AddAttributeInfo(Attribute.PartsVatAmt, 0, typeof(Currency));
         AddAttributeInfo(Attribute.RegNum, 0, typeof(Int32));
         AddAttributeInfo(Attribute.RegOrder, 0, typeof(Int32));
         AddAttributeInfo(Attribute.VCStatus, 0, typeof(VCStatusEnum));
      }

      public VCCalculationCheck() {
            InitialiseAttributes();
            // This runs after InitialiseAttributes, so the collection it receives already holds
            // all six registered attributes.
            m_IsNull = new VCCalculationCheckIsNull(this.Attributes);   
      }

      public Currency Amount {
         get {
            // Uses a direct cast rather than as, so a stored value of another type throws instead
            // of giving a default.
            return (Currency)(Attributes[Attribute.Amount].Value);
         }
         set {
            Attributes[Attribute.Amount].Value = value;
         }
      }

      public string DescriptionText {
         get {
            // With as, a null or non-string value comes back as null instead of throwing.
            return Attributes[Attribute.DescriptionText].Value as string;
         }
         set {
            Attributes[Attribute.DescriptionText].Value = value;
         }
      }

      public Currency PartsVatAmt {
         get {
            return (Currency)(Attributes[Attribute.PartsVatAmt].Value);
         }
         set {
            Attributes[Attribute.PartsVatAmt].Value = value;
         }
      }

      public Int32 RegNum {
         get {
            // Unboxing to Int32 throws if Value is null, unlike the string properties.
            return (Int32)(Attributes[Attribute.RegNum].Value);
         }
         set {
            Attributes[Attribute.RegNum].Value = value;
         }
      }

      public Int32 RegOrder {
         get {
            return (Int32)(Attributes[Attribute.RegOrder].Value);
         }
         set {
            Attributes[Attribute.RegOrder].Value = value;
         }
      }

      public VCStatusEnum VCStatus {
         get {
            return (VCStatusEnum)(Attributes[Attribute.VCStatus].Value);
         }
         set {
            Attributes[Attribute.VCStatus].Value = value;
         }
      }
   }
}

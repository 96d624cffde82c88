/*
 * VCCalculationItem is a persisted document entity for one calculation line; its nine attributes
 * are stored in the inherited Attributes collection under keys from the nested Attribute class.
 * The constructor registers each attribute with a number and a CLR type, then wraps the same
 * collection in a VCCalculationItemIsNull. The typed properties are thin casts over Attributes
 * lookups, so they depend on that registration having run. Two subclasses are declared on the
 * class, and VCExtra inherits this registration because a base constructor runs before the derived
 * one.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities {

   /// <summary>
   /// The HasSubClass attributes list VCExtra and VCWorkItem as derived types of this entity.
   /// </summary>
   [Serializable()]
   [PersistenceInfo("OBID", "VCCITM")]
   [Association("VCCalculationItem", "VCCalculation", 1)]
   [HasSubClass(typeof(VCExtra))]
   [HasSubClass(typeof(VCWorkItem))]
   public class VCCalculationItem : DocumentEntity {
	   /// <summary>
	   /// Assigned once in the constructor; VCExtra hides the IsNull property but this field is
	   /// still set when a VCExtra is built.
	   /// </summary>
	   private VCCalculationItemIsNull m_IsNull;
	   
      /// <summary>
      /// VCExtra redeclares every one of these keys with identical strings, so a key renamed here
      /// must be renamed there too.
      /// </summary>
      public static class Attribute {

         public const string Amount = "Amount";
         public const string AmountIndicator = "AmountIndicator";
         public const string DescriptionText = "DescriptionText";
         public const string GuideNumber = "GuideNumber";
         public const string ReferenceSequence = "ReferenceSequence";
         public const string RegNum = "RegNum";
         public const string RegOrder = "RegOrder";
         public const string RepairMethod = "RepairMethod";
         public const string VCStatus = "VCStatus";
      }

      public VCCalculationItemIsNull IsNull { get { return m_IsNull; } }

      /// <summary>
      /// String attributes get a nonzero number (1 for AmountIndicator, 40 for DescriptionText);
      /// every other type gets 0.
      /// </summary>
      private void InitialiseAttributes() {
         AddAttributeInfo(Attribute.Amount, 0, typeof(Currency));
         AddAttributeInfo(Attribute.AmountIndicator, 1, typeof(string));
         AddAttributeInfo(Attribute.DescriptionText, 40, typeof(string));
         AddAttributeInfo(Attribute.GuideNumber, 0, typeof(Int32));
         AddAttributeInfo(Attribute.ReferenceSequence, 0, typeof(Int32));
         AddAttributeInfo(Attribute.RegNum, 0, typeof(Int32));
         AddAttributeInfo(Attribute.RegOrder, 0, typeof(Int32));
         AddAttributeInfo(Attribute.RepairMethod, 0, typeof(RepairMethodEnum));
         AddAttributeInfo(Attribute.VCStatus, 0, typeof(VCStatusEnum));
      }

      public VCCalculationItem() {
            InitialiseAttributes();
            // This runs after registration, so the collection passed in already contains all nine
            // attributes.
            m_IsNull = new VCCalculationItemIsNull(this.Attributes);   
      }

      public Currency Amount {
         get {
            return (Currency)(Attributes[Attribute.Amount].Value);
         }
         set {
            Attributes[Attribute.Amount].Value = value;
         }
      }

      public string AmountIndicator {
         get {
            // The as operator turns a null or non-string stored value into null rather than an
            // exception.
            return Attributes[Attribute.AmountIndicator].Value as string;
         }
         set {
            Attributes[Attribute.AmountIndicator].Value = value;
         }
      }

      public string DescriptionText {
         get {
            return Attributes[Attribute.DescriptionText].Value as string;
         }
         set {
            Attributes[Attribute.DescriptionText].Value = value;
         }
      }

      public Int32 GuideNumber {
         get {
            return (Int32)(Attributes[Attribute.GuideNumber].Value);
         }
         set {
            Attributes[Attribute.GuideNumber].Value = value;
         }
      }

      public Int32 ReferenceSequence {
         get {
            // Unboxing to Int32 throws when Value is null or holds another boxed type.
            return (Int32)(Attributes[Attribute.ReferenceSequence].Value);
         }
         set {
            Attributes[Attribute.ReferenceSequence].Value = value;
         }
      }

      public Int32 RegNum {
         get {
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

      public RepairMethodEnum RepairMethod {
         get {
            // Direct cast to the enum: a stored value of an unrelated type throws rather than
            // yielding a default member.
            return (RepairMethodEnum)(Attributes[Attribute.RepairMethod].Value);
         }
         set {
            Attributes[Attribute.RepairMethod].Value = value;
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

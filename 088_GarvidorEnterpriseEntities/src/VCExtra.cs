/*
 * VCExtra is a kind of VCCalculationItem that adds a single LabourText attribute to the nine it
 * inherits. Its constructor runs after the base constructor has registered those nine. It then
 * registers LabourText, sets the root entity type to VCCalculationItem, and wraps the full
 * collection in a VCExtraIsNull.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities {

   [Serializable()]
   [PersistenceInfo("OBID", "VCEXTR")]
   public class VCExtra : VCCalculationItem {
	   private VCExtraIsNull m_IsNull;
	   
      /// <summary>
      /// Hides the base Attribute class, so it repeats the inherited keys to keep
      /// VCExtra.Attribute.Amount and similar names available.
      /// </summary>
      public new static class Attribute {

         public const string LabourText = "LabourText";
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

      /// <summary>
      /// Hides rather than overrides, so through a VCCalculationItem reference callers get the base
      /// VCCalculationItemIsNull instead.
      /// </summary>
      public new VCExtraIsNull IsNull { get { return m_IsNull; } }

      private void InitialiseAttributes() {
         AddAttributeInfo(Attribute.LabourText, 18, typeof(string));
         // Points at VCCalculationItem, the class whose HasSubClass list names this type.
         SetRootEntityType(typeof(VCCalculationItem));
      }

      public VCExtra() {
            InitialiseAttributes();
            m_IsNull = new VCExtraIsNull(this.Attributes);   
      }

      public string LabourText {
         get {
            return Attributes[Attribute.LabourText].Value as string;
         }
         set {
            Attributes[Attribute.LabourText].Value = value;
         }
      }
   }
}

/*
 * Extends WorkItem with a single integer, LabourClass, registered in this class's attribute setup.
 * The constructor registers LabourClass and calls SetRootEntityType with CalculationItem. Only
 * after both steps does it build the IsNull helper over the attribute collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
   #region Entity definition
   /// <summary>
   /// Simple entity for items LabourHolder, Infrastructure
   /// </summary>
   [Serializable]
   [PersistenceInfo("OBID", "LABOUR")]
   [Versioned]
   public class Labour : WorkItem
   {
        #region Properties
        private LabourIsNull m_IsNull;

      /// <summary>
      /// Using this object allows you to see if particular
      /// attributes are not initialised for this instance of
      /// the entity.
      /// </summary>
      public LabourIsNull IsNull
      {
         get { return m_IsNull; }
      }
      #endregion Properties

      #region  Constructors
      private void InitialiseAttributes()
      {
          base.AddAttributeInfo(Attribute.LabourClass, 0, typeof(int));
          // Runs inside InitialiseAttributes, after LabourClass is registered and before the
          // constructor creates the IsNull helper, so every new Labour gets the same root-type
          // call.
          base.SetRootEntityType(typeof(CalculationItem));
      }

      /// <summary>
      /// Initialises a new instance of Labour Class
      /// </summary>
      public Labour()
      {
         InitialiseAttributes();
         m_IsNull = new LabourIsNull(this.Attributes);
      }
      #endregion Constructors

      #region Public Attributes
      /// <summary>
      /// Declared with new, so Attribute used inside Labour or written as Labour.Attribute names
      /// this nested class. It lists CodeText through RepairMethod alongside LabourClass, but only
      /// LabourClass is registered in this class's InitialiseAttributes.
      /// </summary>
      public new static class Attribute 
      { 
          public const string LabourClass = "LabourClass";
		public const string CodeText = "CodeText";
		public const string WHCount = "WHCount";
		public const string WUCount = "WUCount";
		public const string WUIndicator = "WUIndicator";
		public const string Amount = "Amount";
		public const string AmountIndicator = "AmountIndicator";
		public const string DescriptionText = "DescriptionText";
		public const string GuideNumber = "GuideNumber";
		public const string ReferenceSequence = "ReferenceSequence";
		public const string RepairMethod = "RepairMethod";
      }

      /// <summary>
      /// 
      /// Denotes the class of labour involved. Only applies to REPAIR-type labour 
      /// </summary>
      public int LabourClass
      {
         // Direct unboxing throws NullReferenceException if LabourClass holds null, so check
         // IsNull before reading it.
         get { return (int)base.Attributes[Attribute.LabourClass].Value; }
         set { base.Attributes[Attribute.LabourClass].Value = value; }
      }
      #endregion Public Attributes
   }
   #endregion Entity definition
}

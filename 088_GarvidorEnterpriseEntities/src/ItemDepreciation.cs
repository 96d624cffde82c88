/*
 * Records one depreciation line of a damage estimate: a betterment percentage, a description, a
 * guide number, a generated flag and a material type. Unlike IRECalcInfo, the numbers here are
 * ints and MaterialType is a MaterialTypeEnum. As a result, every getter except Description
 * unboxes directly and throws if its stored value is null. The constructor registers the five
 * attributes before building the IsNull helper over the collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Entity definition
	/// <summary>
	/// Simple entity for items ItemDepreciationHolder, Infrastructure
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "INDDEP")]
	[Versioned]
	[AssociationAttribute("ItemDepreciation", "DamageEstimate", 1, AggregationType.Association, false)]
    public class ItemDepreciation : DocumentEntity
    {
        #region Properties
        private ItemDepreciationIsNull m_IsNull;
	  /// <summary>
      /// Using this object allows you to see if particular
      /// attributes are not initialised for this instance of
      /// the entity.
      /// </summary>
      public ItemDepreciationIsNull IsNull
      {
         get { return m_IsNull; }
      }
      #endregion Properties

      #region  Constructors
      private void InitialiseAttributes()
      {
         // BettermentPcnt is an int with no range check, so a value of 25 is stored as 25, values
         // outside 0 to 100 pass unchanged, and a fraction such as 12.5 cannot be held.
         base.AddAttributeInfo(Attribute.BettermentPcnt, 0, typeof(int));
		 base.AddAttributeInfo(Attribute.Description, 40, typeof(string));
		 base.AddAttributeInfo(Attribute.GuideNumber, 0, typeof(int));
		 base.AddAttributeInfo(Attribute.IsGenerated, 0, typeof(bool));
		 // MaterialType is registered with the enum type itself, and its getter casts the stored
		 // object back to MaterialTypeEnum.
		 base.AddAttributeInfo(Attribute.MaterialType, 0, typeof(MaterialTypeEnum));
      }

      /// <summary>
      /// Initialises a new instance of ItemDepreciation Class
      /// </summary>
      public ItemDepreciation()
      {
         InitialiseAttributes();
         m_IsNull = new ItemDepreciationIsNull(this.Attributes);
      }
      #endregion Constructors

      #region Public Attributes
      public static class Attribute 
      { 
         public const string BettermentPcnt = "BettermentPcnt";
public const string Description = "Description";
public const string GuideNumber = "GuideNumber";
public const string IsGenerated = "IsGenerated";
public const string MaterialType = "MaterialType";
      }

      

      public int BettermentPcnt
      {
         get { return (int)base.Attributes[Attribute.BettermentPcnt].Value; }
         set { base.Attributes[Attribute.BettermentPcnt].Value = value; }
      }

      public string Description
      {
         get { return base.Attributes[Attribute.Description].Value as string; }
         set { base.Attributes[Attribute.Description].Value = value; }
      }

      /// <summary>
      /// 
      /// Guide Number
      /// </summary>
      public int GuideNumber
      {
         // GuideNumber is an int here but a four-wide string in IRECalcInfo, so moving a value
         // between the two needs parsing and formatting; parsing "0042" gives 42, and formatting
         // 42 gives "42" without the padding.
         get { return (int)base.Attributes[Attribute.GuideNumber].Value; }
         set { base.Attributes[Attribute.GuideNumber].Value = value; }
      }

      public bool IsGenerated
      {
         // The class never sets IsGenerated itself; it holds whatever a caller assigns, and
         // reading it while null throws NullReferenceException.
         get { return (bool)base.Attributes[Attribute.IsGenerated].Value; }
         set { base.Attributes[Attribute.IsGenerated].Value = value; }
      }

      public MaterialTypeEnum MaterialType
      {
         // Unboxes to the enum, so a null value throws NullReferenceException; check IsNull first
         // when the material type may be unset.
         get { return (MaterialTypeEnum)(base.Attributes[Attribute.MaterialType].Value); }
         set { base.Attributes[Attribute.MaterialType].Value = value; }
      }
      #endregion Public Attributes     
    }
   #endregion Entity definition
}

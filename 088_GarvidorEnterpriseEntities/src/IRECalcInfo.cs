/*
 * Holds one drawing record attached to a damage estimate: shape type and index, line intensity and
 * thickness, scaling, translation, a point count with its coordinate list, a record type and an
 * extra record string. Every attribute is registered and exposed as a string, including those the
 * summaries call sint16 or uint8. Numbers therefore keep their leading zeros, and any conversion
 * to or from numbers is left to the caller. The constructor registers all thirteen attributes
 * before handing the collection to the IsNull helper, and each property reads and writes that
 * collection by the key in the nested Attribute class.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Entity definition
	/// <summary>
	/// Simple entity for items IRECalcInfoHolder, Infrastructure
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "IRECIN", "DSL_NET")]
	[Versioned]
	[AssociationAttribute("IRECalcInfo", "DamageEstimate", 1, AggregationType.Association, false)]
	public class IRECalcInfo : DocumentEntity
	{
        #region Properties
        /// <summary>
        /// Assigned only in the constructor, after the attributes are registered, so IsNull never
        /// returns null on a constructed entity.
        /// </summary>
        private IRECalcInfoIsNull m_IsNull;

      /// <summary>
      /// Using this object allows you to see if particular
      /// attributes are not initialised for this instance of
      /// the entity.
      /// </summary>
      public IRECalcInfoIsNull IsNull
      {
         get { return m_IsNull; }
      }
      #endregion Properties

      #region  Constructors
      /// <summary>
      /// The second argument for several of these strings lines up with the widths their documented
      /// ranges need. For example, Intensity and Thickness get 2 for 00 to 99, NumberOfPoints gets
      /// 2 for 00 to 14, and ShapeType gets 1 for a single-letter code.
      /// </summary>
      private void InitialiseAttributes()
      {
         base.AddAttributeInfo(Attribute.GuideNumber, 4, typeof(string));
		 base.AddAttributeInfo(Attribute.Intensity, 2, typeof(string));
		 base.AddAttributeInfo(Attribute.IREDate, 8, typeof(string));
		 base.AddAttributeInfo(Attribute.NumberOfPoints, 2, typeof(string));
		 // PointList gets 56, which is 14, the documented maximum of NumberOfPoints, times 4,
		 // leaving four positions per x-y pair when all 14 pairs are present.
		 base.AddAttributeInfo(Attribute.PointList, 56, typeof(string));
		 base.AddAttributeInfo(Attribute.RecordType, 1, typeof(string));
		 base.AddAttributeInfo(Attribute.Scaling, 4, typeof(string));
		 base.AddAttributeInfo(Attribute.ShapeIndex, 2, typeof(string));
		 base.AddAttributeInfo(Attribute.ShapeType, 1, typeof(string));
		 base.AddAttributeInfo(Attribute.Thickness, 2, typeof(string));
		 base.AddAttributeInfo(Attribute.Translation, 4, typeof(string));
		 base.AddAttributeInfo(Attribute.XRecordType, 2, typeof(string));
		 // XRecString gets the largest size in this entity, 120.
		 base.AddAttributeInfo(Attribute.XRecString, 120, typeof(string));
      }

      /// <summary>
      /// Initialises a new instance of IRECalcInfo Class
      /// </summary>
      public IRECalcInfo()
      {
         InitialiseAttributes();
         m_IsNull = new IRECalcInfoIsNull(this.Attributes);
      }

      #endregion Constructors

      #region Public Attributes
      public static class Attribute 
      { 
         /// <summary>
         /// These keys are used both to register the attributes above and to look them up in the
         /// properties below, so each value must stay identical in both uses.
         /// </summary>
         public const string GuideNumber = "GuideNumber";
public const string Intensity = "Intensity";
public const string IREDate = "IREDate";
public const string NumberOfPoints = "NumberOfPoints";
public const string PointList = "PointList";
public const string RecordType = "RecordType";
public const string Scaling = "Scaling";
public const string ShapeIndex = "ShapeIndex";
public const string ShapeType = "ShapeType";
public const string Thickness = "Thickness";
public const string Translation = "Translation";
public const string XRecordType = "XRecordType";
public const string XRecString = "XRecString";
      }

      

      /// <summary>
      /// 
      /// IRE calc variable.
		/// 
      /// </summary>
      public string GuideNumber
      {
         // Every getter in this class uses an as-cast, so an unset attribute reads as null rather
         // than throwing, unlike the value-type getters in the int-based entities.
         get { return base.Attributes[Attribute.GuideNumber].Value as string; }
         set { base.Attributes[Attribute.GuideNumber].Value = value; }
      }

      /// <summary>
      /// 
      /// IRE figure line intensity.
		/// 
		/// 00 to 99 
		/// All Values: sint16 
      /// </summary>
      public string Intensity
      {
         // Intensity is kept as text such as "05". Parsing it gives 5, and formatting 5 back with
         // ToString gives "5", not "05", so the two-digit form is not preserved by a round trip
         // through a number.
         get { return base.Attributes[Attribute.Intensity].Value as string; }
         set { base.Attributes[Attribute.Intensity].Value = value; }
      }

      /// <summary>
      /// 
      /// String 
		/// All Values: sint16 
      /// </summary>
      public string IREDate
      {
         get { return base.Attributes[Attribute.IREDate].Value as string; }
         set { base.Attributes[Attribute.IREDate].Value = value; }
      }

      /// <summary>
      /// 
      /// Number of x-y pairs of point coordinates which are defined on logical record
		/// 
		/// 00 to 14 
		/// All Values: sint16 
      /// </summary>
      public string NumberOfPoints
      {
         // Nothing here checks NumberOfPoints against the contents of PointList; the two are set
         // independently, so a count of "03" can sit beside a list holding any number of pairs.
         get { return base.Attributes[Attribute.NumberOfPoints].Value as string; }
         set { base.Attributes[Attribute.NumberOfPoints].Value = value; }
      }

      /// <summary>
      /// 
      /// Integer 
		/// All Values: String 
      /// </summary>
      public string PointList
      {
         get { return base.Attributes[Attribute.PointList].Value as string; }
         set { base.Attributes[Attribute.PointList].Value = value; }
      }

      /// <summary>
      /// 
      /// IRE calc variable.
		/// All Values: uint8 
      /// </summary>
      public string RecordType
      {
         get { return base.Attributes[Attribute.RecordType].Value as string; }
         set { base.Attributes[Attribute.RecordType].Value = value; }
      }

      /// <summary>
      /// 
      /// IRE calc variable.
		/// 
		/// 9-999 
		/// All Values: sint16 
      /// </summary>
      public string Scaling
      {
         get { return base.Attributes[Attribute.Scaling].Value as string; }
         set { base.Attributes[Attribute.Scaling].Value = value; }
      }

      /// <summary>
      /// 
      /// IRE calc variable.
		/// 
		/// 01 through 15 
		/// All Values:sint16 
      /// </summary>
      public string ShapeIndex
      {
         get { return base.Attributes[Attribute.ShapeIndex].Value as string; }
         set { base.Attributes[Attribute.ShapeIndex].Value = value; }
      }

      /// <summary>
      /// 
      /// IRE figure shape type.
		/// Denotes a solid shape or hidden detail.
		/// D - Hidden detail
		/// S - Solid
		/// Any other - Next logical record is a polygon information record 
      /// </summary>
      public string ShapeType
      {
         // The setter accepts any string, so the D, S and other meanings described above are not
         // enforced by this class.
         get { return base.Attributes[Attribute.ShapeType].Value as string; }
         set { base.Attributes[Attribute.ShapeType].Value = value; }
      }

      /// <summary>
      /// 
      /// IRE figure line thickness.
		/// 
		/// 00 = normal, 01 - 99 is translation on a 100 scale. 
		/// All Values: sint16 
      /// </summary>
      public string Thickness
      {
         // Stored as text like Intensity, so "00" and "0" are different strings even though both
         // parse to 0.
         get { return base.Attributes[Attribute.Thickness].Value as string; }
         set { base.Attributes[Attribute.Thickness].Value = value; }
      }

      /// <summary>
      /// 
      /// IRE calc variable.
		/// All Values: String 
      /// </summary>
      public string Translation
      {
         get { return base.Attributes[Attribute.Translation].Value as string; }
         set { base.Attributes[Attribute.Translation].Value = value; }
      }

      /// <summary>
      /// 
      /// IRE calc variable.
		/// All Values: uint8 
      /// </summary>
      public string XRecordType
      {
         get { return base.Attributes[Attribute.XRecordType].Value as string; }
         set { base.Attributes[Attribute.XRecordType].Value = value; }
      }

      /// <summary>
      /// 
      /// Additional processing information.
		/// The use of this field depends on the assignment from the Linkages area of the system. These strings are sent directly to the DLL for processing as part of the Import class method.
		/// All Values: uint8 
      /// </summary>
      public string XRecString
      {
         get { return base.Attributes[Attribute.XRecString].Value as string; }
         // Stored and returned exactly as given, with no checks here on its contents.
         set { base.Attributes[Attribute.XRecString].Value = value; }
      }
      #endregion Public Attributes
    }
   #endregion Entity definition
}

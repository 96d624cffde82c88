/*
 * Holds one paint price entry as named, typed attribute values instead of fields. The constructor
 * registers each attribute name with its type, then builds the IsNull wrapper over the same
 * Attributes collection, and every property reads or writes Attributes by the matching constant.
 * The class-level attributes give its persistence details and one association named Paint, which
 * has no accessor in this class.
 */
#region Using directives

using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;

#endregion

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "MARPNT", "LEGACY_NET")]
	[Association("JalrozoPaint", "Paint", 1, AggregationType.None, false)]
	[Serializable]
	public class JalrozoPaint : DocumentEntity
	{
		
		#region Attributes
		#region Attribute Constants
		/// <summary>
		/// These names are used both to register and to look up attributes. Each value equals its
		/// constant's name, so changing one string changes the key in both places at once.
		/// </summary>
		public static class Attribute
		{
			public const string Description = "Description";
			public const string Discountable = "Discountable";
			public const string DiscountedPaintPrice = "DiscountedPaintPrice";
			public const string GuideNumber = "GuideNumber";
			public const string ManufCode = "ManufCode";
			public const string PaintPrice = "PaintPrice";
			public const string RepairType = "RepairType";
		}
		#endregion
		private JalrozoPaintIsNull	m_IsNull;
		public JalrozoPaintIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		#region  Attribute Initialisation
		
		private void InitialiseAttributes()
		{
			// The number passed is nonzero only for the two string attributes (25 and 4). It is 0
			// for every Boolean, Currency, Int32 and enum attribute.
			AddAttributeInfo(Attribute.Description, 25, typeof(string));
			AddAttributeInfo(Attribute.Discountable, 0, typeof(Boolean));
			AddAttributeInfo(Attribute.DiscountedPaintPrice, 0, typeof(Currency));
			AddAttributeInfo(Attribute.GuideNumber, 0, typeof(Int32));
			AddAttributeInfo(Attribute.ManufCode, 4, typeof(string));
			AddAttributeInfo(Attribute.PaintPrice, 0, typeof(Currency));
			AddAttributeInfo(Attribute.RepairType, 0, typeof(RepairMethodEnum));
		}
		#endregion
		
		#region  Construction
		public JalrozoPaint()
		{
			// Registration runs before IsNull is created, so the wrapper receives a collection
			// that already holds all seven attributes. Every accessor below also depends on its
			// name having been registered here.
			InitialiseAttributes();
			m_IsNull = new JalrozoPaintIsNull(Attributes);
		}
		#endregion
		
		#region  Attribute Accessors
		//############################################################################
		
		public string Description
		{
			get
			{
				// The as cast yields null instead of throwing when Value is null or not a string.
				return (Attributes[JalrozoPaint.Attribute.Description].Value as string);
			}
			set
			{
				Attributes[JalrozoPaint.Attribute.Description].Value = value;
			}
		}
		
		//############################################################################
		
		public Boolean Discountable
		{
			get
			{
				// Value-typed getters unbox with a direct cast, which needs the exact stored type.
				// A null Value throws NullReferenceException. For example, a boxed Int64 holding 5
				// in GuideNumber would throw InvalidCastException instead of returning 5.
				return (Boolean)(Attributes[JalrozoPaint.Attribute.Discountable].Value);
			}
			set
			{
				Attributes[JalrozoPaint.Attribute.Discountable].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency DiscountedPaintPrice
		{
			get
			{
				return (Currency)(Attributes[JalrozoPaint.Attribute.DiscountedPaintPrice].Value);
			}
			set
			{
				Attributes[JalrozoPaint.Attribute.DiscountedPaintPrice].Value = value;
			}
		}
		
		//############################################################################
		
		public Int32 GuideNumber
		{
			get
			{
				return (Int32)(Attributes[JalrozoPaint.Attribute.GuideNumber].Value);
			}
			set
			{
				Attributes[JalrozoPaint.Attribute.GuideNumber].Value = value;
			}
		}
		
		//############################################################################
		
		public string ManufCode
		{
			get
			{
				return (Attributes[JalrozoPaint.Attribute.ManufCode].Value as string);
			}
			set
			{
				Attributes[JalrozoPaint.Attribute.ManufCode].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency PaintPrice
		{
			get
			{
				return (Currency)(Attributes[JalrozoPaint.Attribute.PaintPrice].Value);
			}
			set
			{
				Attributes[JalrozoPaint.Attribute.PaintPrice].Value = value;
			}
		}
		
		//############################################################################
		
		public RepairMethodEnum RepairType
		{
			get
			{
				return (RepairMethodEnum)(Attributes[JalrozoPaint.Attribute.RepairType].Value);
			}
			set
			{
				Attributes[JalrozoPaint.Attribute.RepairType].Value = value;
			}
		}
		#endregion
		
		
		
		
		#endregion
		#region Association Accessors
		#endregion
	}
}

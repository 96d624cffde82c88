/*
 * Stores the paint cost figures of one calculation as named attribute values: discount percentages
 * as double, and amounts, totals and discounts as Currency. InitialiseAttributes registers sixteen
 * names with their types, the constructor then wraps the filled Attributes collection in IsNull,
 * and each property reads or writes one entry by its constant. It is the only record here marked
 * Versioned, and it declares one association named Calculation with no accessor. No property
 * computes anything; each figure is returned exactly as it was set.
 */
#region Using directives

using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;

#endregion

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "MPTCST")]
	[Versioned]
	[Association("JalrozoPaintCosts", "Calculation", 1, AggregationType.None, false)]
	[Serializable]
	public class JalrozoPaintCosts : DocumentEntity
	{
		
		#region Attributes
		#region Attribute Constants
		/// <summary>
		/// The constants fall into groups by prefix: AgreedSpl/AgreedSpc, Newpart, AllNewPart,
		/// Partialpart, and a GT50 set that parallels the Partialpart total, discount, percentage
		/// and non-discounted names. The mixed spellings (Discnt, Discntper, Discountper,
		/// DiscperGT50, NonDiscnt, NonDiscGT50) are part of the keys and must be used exactly.
		/// </summary>
		public static class Attribute
		{
			public const string AgreedSpcDisPer = "AgreedSpcDisPer";
			public const string AgreedSplAmount = "AgreedSplAmount";
			public const string AgreedSplDiscount = "AgreedSplDiscount";
			public const string AllNewPartPaintTotal = "AllNewPartPaintTotal";
			public const string NewpartPaintDiscnt = "NewpartPaintDiscnt";
			public const string NewpartPaintDiscntper = "NewpartPaintDiscntper";
			public const string NewpartPaintTotal = "NewpartPaintTotal";
			public const string NewpartpainttotalNonDiscnt = "NewpartpainttotalNonDiscnt";
			public const string PartialpartPaintDiscGT50 = "PartialpartPaintDiscGT50";
			public const string PartialpartPaintDiscnt = "PartialpartPaintDiscnt";
			public const string PartialpartPaintDiscountper = "PartialpartPaintDiscountper";
			public const string PartialpartPaintDiscperGT50 = "PartialpartPaintDiscperGT50";
			public const string PartialpartPaintNonDiscGT50 = "PartialpartPaintNonDiscGT50";
			public const string PartialpartPaintNonDiscnt = "PartialpartPaintNonDiscnt";
			public const string PartialpartPaintTotal = "PartialpartPaintTotal";
			public const string PartialpartPaintTotalGT50 = "PartialpartPaintTotalGT50";
		}
		#endregion
		private JalrozoPaintCostsIsNull	m_IsNull;
		public JalrozoPaintCostsIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		#region  Attribute Initialisation
		
		private void InitialiseAttributes()
		{
			// The four percentage attributes are double and the other twelve are Currency. All of
			// them pass 0 as the number, since none is a string.
			AddAttributeInfo(Attribute.AgreedSpcDisPer, 0, typeof(double));
			AddAttributeInfo(Attribute.AgreedSplAmount, 0, typeof(Currency));
			AddAttributeInfo(Attribute.AgreedSplDiscount, 0, typeof(Currency));
			AddAttributeInfo(Attribute.AllNewPartPaintTotal, 0, typeof(Currency));
			AddAttributeInfo(Attribute.NewpartPaintDiscnt, 0, typeof(Currency));
			AddAttributeInfo(Attribute.NewpartPaintDiscntper, 0, typeof(double));
			AddAttributeInfo(Attribute.NewpartPaintTotal, 0, typeof(Currency));
			AddAttributeInfo(Attribute.NewpartpainttotalNonDiscnt, 0, typeof(Currency));
			AddAttributeInfo(Attribute.PartialpartPaintDiscGT50, 0, typeof(Currency));
			AddAttributeInfo(Attribute.PartialpartPaintDiscnt, 0, typeof(Currency));
			AddAttributeInfo(Attribute.PartialpartPaintDiscountper, 0, typeof(double));
			AddAttributeInfo(Attribute.PartialpartPaintDiscperGT50, 0, typeof(double));
			AddAttributeInfo(Attribute.PartialpartPaintNonDiscGT50, 0, typeof(Currency));
			AddAttributeInfo(Attribute.PartialpartPaintNonDiscnt, 0, typeof(Currency));
			AddAttributeInfo(Attribute.PartialpartPaintTotal, 0, typeof(Currency));
			AddAttributeInfo(Attribute.PartialpartPaintTotalGT50, 0, typeof(Currency));
		}
		#endregion
		
		#region  Construction
		public JalrozoPaintCosts()
		{
			// Attributes are registered before IsNull is built over the collection, and every
			// accessor below relies on its name already being present.
			InitialiseAttributes();
			m_IsNull = new JalrozoPaintCostsIsNull(Attributes);
		}
		#endregion
		
		#region  Attribute Accessors
		//############################################################################
		
		public double AgreedSpcDisPer
		{
			get
			{
				// The cast unboxes and needs a boxed double. If Value held a boxed float 0.1f or
				// an int 10, this throws InvalidCastException. A null Value throws
				// NullReferenceException.
				return (double)(Attributes[JalrozoPaintCosts.Attribute.AgreedSpcDisPer].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.AgreedSpcDisPer].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency AgreedSplAmount
		{
			get
			{
				// Currency amounts unbox the same way, so anything that writes this attribute by
				// another path has to store a Currency instance for this getter to succeed.
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.AgreedSplAmount].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.AgreedSplAmount].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency AgreedSplDiscount
		{
			get
			{
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.AgreedSplDiscount].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.AgreedSplDiscount].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency AllNewPartPaintTotal
		{
			get
			{
				// This is a separate attribute from NewpartPaintTotal; nothing in this class
				// derives one from the other.
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.AllNewPartPaintTotal].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.AllNewPartPaintTotal].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency NewpartPaintDiscnt
		{
			get
			{
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.NewpartPaintDiscnt].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.NewpartPaintDiscnt].Value = value;
			}
		}
		
		//############################################################################
		
		public double NewpartPaintDiscntper
		{
			get
			{
				// The value is stored as whatever double the caller gives; this class neither
				// scales nor bounds it. For example, 12.5 and 0.125 are both kept unchanged.
				return (double)(Attributes[JalrozoPaintCosts.Attribute.NewpartPaintDiscntper].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.NewpartPaintDiscntper].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency NewpartPaintTotal
		{
			get
			{
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.NewpartPaintTotal].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.NewpartPaintTotal].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency NewpartpainttotalNonDiscnt
		{
			get
			{
				// The constant keeps this lowercase spelling, so a lookup by the string
				// NewpartPaintTotalNonDiscnt would name a different key.
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.NewpartpainttotalNonDiscnt].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.NewpartpainttotalNonDiscnt].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency PartialpartPaintDiscGT50
		{
			get
			{
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintDiscGT50].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintDiscGT50].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency PartialpartPaintDiscnt
		{
			get
			{
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintDiscnt].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintDiscnt].Value = value;
			}
		}
		
		//############################################################################
		
		public double PartialpartPaintDiscountper
		{
			get
			{
				return (double)(Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintDiscountper].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintDiscountper].Value = value;
			}
		}
		
		//############################################################################
		
		public double PartialpartPaintDiscperGT50
		{
			// Like the other GT50 figures, this is an independent attribute with its own key; it
			// is not derived from PartialpartPaintDiscountper.
			get
			{
				return (double)(Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintDiscperGT50].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintDiscperGT50].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency PartialpartPaintNonDiscGT50
		{
			get
			{
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintNonDiscGT50].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintNonDiscGT50].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency PartialpartPaintNonDiscnt
		{
			get
			{
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintNonDiscnt].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintNonDiscnt].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency PartialpartPaintTotal
		{
			get
			{
				// Setting one figure never updates a related one. Changing PartialpartPaintTotal
				// leaves PartialpartPaintDiscnt, PartialpartPaintNonDiscnt and the GT50 figures as
				// they were, so keeping related figures consistent is left to the code that sets
				// them.
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintTotal].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintTotal].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency PartialpartPaintTotalGT50
		{
			get
			{
				return (Currency)(Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintTotalGT50].Value);
			}
			set
			{
				Attributes[JalrozoPaintCosts.Attribute.PartialpartPaintTotalGT50].Value = value;
			}
		}
		#endregion
		
		
		
		
		#endregion
		#region Association Accessors
		#endregion
	}
}

/*
 * Holds paint cost totals, discounts and discount percentages for one calculation as nineteen
 * named, typed entries in the inherited Attributes collection. The constructor registers all
 * nineteen before giving the collection to the IsNull companion, and each property then reads or
 * writes one entry by its string name. No value is computed here: every amount and percentage is
 * stored exactly as a caller sets it. Any agreement between a total, its discount and its
 * percentage therefore depends on whoever fills the entity.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Links to VCCalculation with the same association arguments as VCIdBlockCode and
	/// VCModelOption.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "VCMPCO")]
	[Association("VCJalrozoPaintCosts", "VCCalculation", 1, AggregationType.None, false)]
	public class VCJalrozoPaintCosts : DocumentEntity
	{
		private VCJalrozoPaintCostsIsNull m_IsNull;
		public VCJalrozoPaintCostsIsNull IsNull { get { return m_IsNull; } }
		
		/// <summary>
		/// Amounts are registered as Currency and percentages as double, and every attribute here
		/// uses PersistenceAttributes.None, so none is flagged CanBeNull, Searchable or Indexed.
		/// </summary>
		private void InitialiseAttributes()
		{
			// AgreedSpcDisPer is the one double among the three Agreed entries; the other two are
			// Currency.
			AddAttributeInfo("AgreedSpcDisPer", PersistenceAttributes.None, typeof(double));
			AddAttributeInfo("AgreedSplAmount", PersistenceAttributes.None, typeof(Currency));
			AddAttributeInfo("AgreedSplDiscount", PersistenceAttributes.None, typeof(Currency));
			AddAttributeInfo("AllNewPartPaintTotal", PersistenceAttributes.None, typeof(Currency));
			// NewpartPaintDiscnt, NewpartPaintDiscntper and NewpartpainttotalNonDiscnt are stored
			// independently and never checked against each other.
			AddAttributeInfo("NewpartPaintDiscnt", PersistenceAttributes.None, typeof(Currency));
			AddAttributeInfo("NewpartPaintDiscntper", PersistenceAttributes.None, typeof(double));
			AddAttributeInfo("NewpartPaintTotal", PersistenceAttributes.None, typeof(Currency));
			AddAttributeInfo("NewpartpainttotalNonDiscnt", PersistenceAttributes.None, typeof(Currency));
			// The four entries ending in GT50 form a set of total, discount, non-discounted amount
			// and percentage parallel to the four ordinary partial-part entries.
			AddAttributeInfo("PartialpartPaintDiscGT50", PersistenceAttributes.None, typeof(Currency));
			AddAttributeInfo("PartialpartPaintDiscnt", PersistenceAttributes.None, typeof(Currency));
			AddAttributeInfo("PartialpartPaintDiscountper", PersistenceAttributes.None, typeof(double));
			AddAttributeInfo("PartialpartPaintDiscperGT50", PersistenceAttributes.None, typeof(double));
			AddAttributeInfo("PartialpartPaintNonDiscGT50", PersistenceAttributes.None, typeof(Currency));
			AddAttributeInfo("PartialpartPaintNonDiscnt", PersistenceAttributes.None, typeof(Currency));
			AddAttributeInfo("PartialpartPaintTotal", PersistenceAttributes.None, typeof(Currency));
			AddAttributeInfo("PartialpartPaintTotalGT50", PersistenceAttributes.None, typeof(Currency));
			AddAttributeInfo("RegNum", PersistenceAttributes.None, typeof(int));
			AddAttributeInfo("RegOrder", PersistenceAttributes.None, typeof(int));
			AddAttributeInfo("VCStatus", PersistenceAttributes.None, typeof(VCStatusEnum));
		}
	
		public VCJalrozoPaintCosts():base()
		{
			InitialiseAttributes();
			// IsNull receives the collection only after every registration above, so it is given
			// all nineteen entries.
			m_IsNull = new VCJalrozoPaintCostsIsNull(Attributes);
		}
		
		public double AgreedSpcDisPer
		{
			get
			{
				// Unboxing to double throws if the stored value is null or boxed as another
				// numeric type such as int, so any writer bypassing this setter must store a
				// double.
				return (double)Attributes["AgreedSpcDisPer"].Value;
			}
			set
			{
				Attributes["AgreedSpcDisPer"].Value = value;
			}
		}
		
		public Currency AgreedSplAmount
		{
			get
			{
				return (Currency)Attributes["AgreedSplAmount"].Value;
			}
			set
			{
				Attributes["AgreedSplAmount"].Value = value;
			}
		}
		
		public Currency AgreedSplDiscount
		{
			get
			{
				return (Currency)Attributes["AgreedSplDiscount"].Value;
			}
			set
			{
				Attributes["AgreedSplDiscount"].Value = value;
			}
		}
		
		public Currency AllNewPartPaintTotal
		{
			get
			{
				return (Currency)Attributes["AllNewPartPaintTotal"].Value;
			}
			set
			{
				Attributes["AllNewPartPaintTotal"].Value = value;
			}
		}
		
		public Currency NewpartPaintDiscnt
		{
			get
			{
				return (Currency)Attributes["NewpartPaintDiscnt"].Value;
			}
			set
			{
				Attributes["NewpartPaintDiscnt"].Value = value;
			}
		}
		
		public double NewpartPaintDiscntper
		{
			get
			{
				return (double)Attributes["NewpartPaintDiscntper"].Value;
			}
			set
			{
				Attributes["NewpartPaintDiscntper"].Value = value;
			}
		}
		
		public Currency NewpartPaintTotal
		{
			get
			{
				return (Currency)Attributes["NewpartPaintTotal"].Value;
			}
			set
			{
				Attributes["NewpartPaintTotal"].Value = value;
			}
		}
		
		public Currency NewpartpainttotalNonDiscnt
		{
			get
			{
				// The name keeps its irregular casing in registration, accessor and constant
				// alike, and all three must stay identical.
				return (Currency)Attributes["NewpartpainttotalNonDiscnt"].Value;
			}
			set
			{
				Attributes["NewpartpainttotalNonDiscnt"].Value = value;
			}
		}
		
		public Currency PartialpartPaintDiscGT50
		{
			get
			{
				return (Currency)Attributes["PartialpartPaintDiscGT50"].Value;
			}
			set
			{
				Attributes["PartialpartPaintDiscGT50"].Value = value;
			}
		}
		
		public Currency PartialpartPaintDiscnt
		{
			get
			{
				return (Currency)Attributes["PartialpartPaintDiscnt"].Value;
			}
			set
			{
				Attributes["PartialpartPaintDiscnt"].Value = value;
			}
		}
		
		public double PartialpartPaintDiscountper
		{
			get
			{
				return (double)Attributes["PartialpartPaintDiscountper"].Value;
			}
			set
			{
				Attributes["PartialpartPaintDiscountper"].Value = value;
			}
		}
		
		public double PartialpartPaintDiscperGT50
		{
			get
			{
				return (double)Attributes["PartialpartPaintDiscperGT50"].Value;
			}
			set
			{
				Attributes["PartialpartPaintDiscperGT50"].Value = value;
			}
		}
		
		public Currency PartialpartPaintNonDiscGT50
		{
			get
			{
				return (Currency)Attributes["PartialpartPaintNonDiscGT50"].Value;
			}
			set
			{
				Attributes["PartialpartPaintNonDiscGT50"].Value = value;
			}
		}
		
		public Currency PartialpartPaintNonDiscnt
		{
			get
			{
				return (Currency)Attributes["PartialpartPaintNonDiscnt"].Value;
			}
			set
			{
				Attributes["PartialpartPaintNonDiscnt"].Value = value;
			}
		}
		
		public Currency PartialpartPaintTotal
		{
			get
			{
				return (Currency)Attributes["PartialpartPaintTotal"].Value;
			}
			set
			{
				Attributes["PartialpartPaintTotal"].Value = value;
			}
		}
		
		public Currency PartialpartPaintTotalGT50
		{
			get
			{
				return (Currency)Attributes["PartialpartPaintTotalGT50"].Value;
			}
			set
			{
				Attributes["PartialpartPaintTotalGT50"].Value = value;
			}
		}
		
		public int RegNum
		{
			get
			{
				// RegNum, RegOrder and VCStatus repeat the three attributes registered with the
				// same types by the other calculation-level entities.
				return (int)Attributes["RegNum"].Value;
			}
			set
			{
				Attributes["RegNum"].Value = value;
			}
		}
		
		public int RegOrder
		{
			get
			{
				return (int)Attributes["RegOrder"].Value;
			}
			set
			{
				Attributes["RegOrder"].Value = value;
			}
		}
		
		public VCStatusEnum VCStatus
		{
			get
			{
				// Unboxing to VCStatusEnum throws if the entry holds null.
				return (VCStatusEnum)Attributes["VCStatus"].Value;
			}
			set
			{
				Attributes["VCStatus"].Value = value;
			}
		}
		
		/// <summary>
		/// Constants mirror the nineteen registered names one to one, so adding an attribute means
		/// adding a registration, a property and a constant.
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
			public const string RegNum = "RegNum";
			public const string RegOrder = "RegOrder";
			public const string VCStatus = "VCStatus";
		}
	}
}

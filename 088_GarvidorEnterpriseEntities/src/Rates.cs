/*
 * Stores the rate figures kept with an estimate: labour, paint, sundry and VAT figures and
 * discounts as doubles, two bool flags, and a paint manufacturer name. The constructor registers
 * all sixteen attributes and then wraps the collection in RatesIsNull, and each property reads and
 * writes one attribute by name. Unlike the other rate entities, it exposes no association property
 * and no Association key class; its only declared link, to TTSEstimate, is marked Single and named
 * for this class.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "ATRATE")]
	[AssociationAttribute( "Rates", "TTSEstimate" , 1 , AggregationType.Single )]
	public class Rates : DocumentEntity
	{
		#region IsNull class
		private RatesIsNull m_IsNull;
		public RatesIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion IsNull class

		#region Constructor methods and InitialiseAttributes
		private void InitialiseAttributes()
		{
			// Every numeric figure here is a double, with none of the Currency values used in
			// RateDetails. PaintManufacturer is the only string and the only entry with a nonzero
			// width (25).
			base.AddAttributeInfo( "CorProtAdditional", 0, typeof(bool) );
			base.AddAttributeInfo( "FixedSundryParts", 0, typeof(double) );
			base.AddAttributeInfo( "LabourDiscount", 0, typeof(double) );
			base.AddAttributeInfo( "METLabour", 0, typeof(double) );
			base.AddAttributeInfo( "OpinionCorProt", 0, typeof(double) );
			base.AddAttributeInfo( "OpinionPntMat", 0, typeof(double) );
			base.AddAttributeInfo( "OverallDiscount", 0, typeof(double) );
			base.AddAttributeInfo( "PaintLabour", 0, typeof(double) );
			base.AddAttributeInfo( "PaintManufacturer", 25, typeof(string) );
			base.AddAttributeInfo( "PanelLabour", 0, typeof(double) );
			base.AddAttributeInfo( "PartsDiscount", 0, typeof(double) );
			base.AddAttributeInfo( "PntMatAdditional", 0, typeof(bool) );
			base.AddAttributeInfo( "PntMatDiscount", 0, typeof(double) );
			base.AddAttributeInfo( "SundriesPercent", 0, typeof(double) );
			base.AddAttributeInfo( "VATPercentLabour", 0, typeof(double) );
			base.AddAttributeInfo( "VATPercentParts", 0, typeof(double) );
		}

		public Rates()
		{
			InitialiseAttributes();
			// Built after registration so the helper receives a collection already holding all
			// sixteen names.
			m_IsNull = new RatesIsNull( base.Attributes );
		}
		#endregion Constructor methods

		#region Instance Properties
		/// <summary>
		/// The bool unbox throws NullReferenceException on a null stored value, so check IsNull
		/// before reading either flag.
		/// </summary>
		public bool CorProtAdditional
		{
			get { return (bool)base.Attributes["CorProtAdditional"].Value;}
			set { base.Attributes["CorProtAdditional"].Value =  value; }
		}
		/// <summary>
		/// The (double) unbox succeeds only on a boxed double: for example, a stored boxed int 5
		/// throws InvalidCastException rather than returning 5.0, and a null throws
		/// NullReferenceException.
		/// </summary>
		public double FixedSundryParts
		{
			get { return (double)base.Attributes["FixedSundryParts"].Value;}
			set { base.Attributes["FixedSundryParts"].Value =  value; }
		}
		public double LabourDiscount
		{
			get { return (double)base.Attributes["LabourDiscount"].Value;}
			set { base.Attributes["LabourDiscount"].Value =  value; }
		}
		public double METLabour
		{
			get { return (double)base.Attributes["METLabour"].Value;}
			set { base.Attributes["METLabour"].Value =  value; }
		}
		public double OpinionCorProt
		{
			get { return (double)base.Attributes["OpinionCorProt"].Value;}
			set { base.Attributes["OpinionCorProt"].Value =  value; }
		}
		public double OpinionPntMat
		{
			get { return (double)base.Attributes["OpinionPntMat"].Value;}
			set { base.Attributes["OpinionPntMat"].Value =  value; }
		}
		public double OverallDiscount
		{
			get { return (double)base.Attributes["OverallDiscount"].Value;}
			set { base.Attributes["OverallDiscount"].Value =  value; }
		}
		public double PaintLabour
		{
			get { return (double)base.Attributes["PaintLabour"].Value;}
			set { base.Attributes["PaintLabour"].Value =  value; }
		}
		/// <summary>
		/// Read with as, so a missing or non-string value yields null rather than an exception.
		/// </summary>
		public string PaintManufacturer
		{
			get { return base.Attributes["PaintManufacturer"].Value as string;}
			set { base.Attributes["PaintManufacturer"].Value =  value; }
		}
		public double PanelLabour
		{
			get { return (double)base.Attributes["PanelLabour"].Value;}
			set { base.Attributes["PanelLabour"].Value =  value; }
		}
		public double PartsDiscount
		{
			get { return (double)base.Attributes["PartsDiscount"].Value;}
			set { base.Attributes["PartsDiscount"].Value =  value; }
		}
		public bool PntMatAdditional
		{
			get { return (bool)base.Attributes["PntMatAdditional"].Value;}
			set { base.Attributes["PntMatAdditional"].Value =  value; }
		}
		public double PntMatDiscount
		{
			get { return (double)base.Attributes["PntMatDiscount"].Value;}
			set { base.Attributes["PntMatDiscount"].Value =  value; }
		}
		public double SundriesPercent
		{
			get { return (double)base.Attributes["SundriesPercent"].Value;}
			set { base.Attributes["SundriesPercent"].Value =  value; }
		}
		public double VATPercentLabour
		{
			get { return (double)base.Attributes["VATPercentLabour"].Value;}
			set { base.Attributes["VATPercentLabour"].Value =  value; }
		}
		public double VATPercentParts
		{
			get { return (double)base.Attributes["VATPercentParts"].Value;}
			set { base.Attributes["VATPercentParts"].Value =  value; }
		}
		#endregion Instance Properties

		#region Static Keys
		/// <summary>
		/// Each constant must stay identical to the name registered in InitialiseAttributes and
		/// used by its property, because callers passing these keys to the base collection depend
		/// on that match.
		/// </summary>
		public static class Attribute
		{
			public const string CorProtAdditional = "CorProtAdditional";
			public const string FixedSundryParts = "FixedSundryParts";
			public const string LabourDiscount = "LabourDiscount";
			public const string METLabour = "METLabour";
			public const string OpinionCorProt = "OpinionCorProt";
			public const string OpinionPntMat = "OpinionPntMat";
			public const string OverallDiscount = "OverallDiscount";
			public const string PaintLabour = "PaintLabour";
			public const string PaintManufacturer = "PaintManufacturer";
			public const string PanelLabour = "PanelLabour";
			public const string PartsDiscount = "PartsDiscount";
			public const string PntMatAdditional = "PntMatAdditional";
			public const string PntMatDiscount = "PntMatDiscount";
			public const string SundriesPercent = "SundriesPercent";
			public const string VATPercentLabour = "VATPercentLabour";
			public const string VATPercentParts = "VATPercentParts";
		}
		#endregion Static Keys
	}
}

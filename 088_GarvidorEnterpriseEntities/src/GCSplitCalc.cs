#region using directives
using System;
using Garvidor.Common.BaseEntities;
#endregion

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Entity representing 'GCSplitCalc'
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "SPLCLC")]
	[Versioned()]
	[Association("GCSplitCalc", "Calculation", 1, AggregationType.None, false)]
	public class GCSplitCalc : DocumentEntity
	{
		private GCSplitCalcIsNull m_IsNull;

		/// <summary>
		/// Gets the is null class.  This enables null checking on all the data members.
		/// </summary>
		/// <value>
		/// The is null class.
		/// </value>
		public GCSplitCalcIsNull IsNull
		{get{return m_IsNull;}}

		/// <summary>
		/// Initialise Attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			this.AddAttributeInfo("CalcSplitCode", 5, typeof(string));
			this.AddAttributeInfo("ClcSplitExecDate", 0, typeof(DateTime));
			this.AddAttributeInfo("OverAllDiscountAmt", 0, typeof(Currency));
			this.AddAttributeInfo("PanMechLabourDiscntAmount", 0, typeof(Currency));
			this.AddAttributeInfo("PartsAmtCalmeZa", 0, typeof(Currency));
			this.AddAttributeInfo("PartsAmtBInpart", 0, typeof(Currency));
			this.AddAttributeInfo("PartsAmtInpart", 0, typeof(Currency));
			this.AddAttributeInfo("PartsAmtOther", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAdditionalAmt", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtBettDedPrts", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtDeduction", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtDiscount", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtDmgNotCvrd", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtEstimate", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtExlcudingVAT", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtExtras", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtFranchise", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtIncludingVAT", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtIREMat", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtLabour", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtLbr2", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtLbr3", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtLbr4", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtLbr5", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtLbr6", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtLbrPnlMech", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtMalfunctions", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtPaintMaterial", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtPrts", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtPrtsSupplied", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtRepCost", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtSundryPrts", 0, typeof(Currency));
			this.AddAttributeInfo("TotalAmtSuppWorkAmt", 0, typeof(Currency));
		}

		/// <summary>
		///  Initializes a new instance of the GCSplitCalc class.
		/// </summary>
		public GCSplitCalc() : base()
		{
			this.InitialiseAttributes();
			m_IsNull = new GCSplitCalcIsNull(this.Attributes);
		}

		/// <summary>
		/// Attribute name constants
		/// </summary>
		public static class Attribute
		{
			/// <summary>The CalcSplitCode attribute name constant.</summary>
			public const string CalcSplitCode = "CalcSplitCode";
			/// <summary>The ClcSplitExecDate attribute name constant.</summary>
			public const string ClcSplitExecDate = "ClcSplitExecDate";
			/// <summary>The OverAllDiscountAmt attribute name constant.</summary>
			public const string OverAllDiscountAmt = "OverAllDiscountAmt";
			/// <summary>The PanMechLabourDiscntAmount attribute name constant.</summary>
			public const string PanMechLabourDiscntAmount = "PanMechLabourDiscntAmount";
			/// <summary>The PartsAmtCalmeZa attribute name constant.</summary>
			public const string PartsAmtCalmeZa = "PartsAmtCalmeZa";
			/// <summary>The PartsAmtBInpart attribute name constant.</summary>
			public const string PartsAmtBInpart = "PartsAmtBInpart";
			/// <summary>The PartsAmtInpart attribute name constant.</summary>
			public const string PartsAmtInpart = "PartsAmtInpart";
			/// <summary>The PartsAmtOther attribute name constant.</summary>
			public const string PartsAmtOther = "PartsAmtOther";
			/// <summary>The TotalAdditionalAmt attribute name constant.</summary>
			public const string TotalAdditionalAmt = "TotalAdditionalAmt";
			/// <summary>The TotalAmtBettDedPrts attribute name constant.</summary>
			public const string TotalAmtBettDedPrts = "TotalAmtBettDedPrts";
			/// <summary>The TotalAmtDeduction attribute name constant.</summary>
			public const string TotalAmtDeduction = "TotalAmtDeduction";
			/// <summary>The TotalAmtDiscount attribute name constant.</summary>
			public const string TotalAmtDiscount = "TotalAmtDiscount";
			/// <summary>The TotalAmtDmgNotCvrd attribute name constant.</summary>
			public const string TotalAmtDmgNotCvrd = "TotalAmtDmgNotCvrd";
			/// <summary>The TotalAmtEstimate attribute name constant.</summary>
			public const string TotalAmtEstimate = "TotalAmtEstimate";
			/// <summary>The TotalAmtExlcudingVAT attribute name constant.</summary>
			public const string TotalAmtExlcudingVAT = "TotalAmtExlcudingVAT";
			/// <summary>The TotalAmtExtras attribute name constant.</summary>
			public const string TotalAmtExtras = "TotalAmtExtras";
			/// <summary>The TotalAmtFranchise attribute name constant.</summary>
			public const string TotalAmtFranchise = "TotalAmtFranchise";
			/// <summary>The TotalAmtIncludingVAT attribute name constant.</summary>
			public const string TotalAmtIncludingVAT = "TotalAmtIncludingVAT";
			/// <summary>The TotalAmtIREMat attribute name constant.</summary>
			public const string TotalAmtIREMat = "TotalAmtIREMat";
			/// <summary>The TotalAmtLabour attribute name constant.</summary>
			public const string TotalAmtLabour = "TotalAmtLabour";
			/// <summary>The TotalAmtLbr2 attribute name constant.</summary>
			public const string TotalAmtLbr2 = "TotalAmtLbr2";
			/// <summary>The TotalAmtLbr3 attribute name constant.</summary>
			public const string TotalAmtLbr3 = "TotalAmtLbr3";
			/// <summary>The TotalAmtLbr4 attribute name constant.</summary>
			public const string TotalAmtLbr4 = "TotalAmtLbr4";
			/// <summary>The TotalAmtLbr5 attribute name constant.</summary>
			public const string TotalAmtLbr5 = "TotalAmtLbr5";
			/// <summary>The TotalAmtLbr6 attribute name constant.</summary>
			public const string TotalAmtLbr6 = "TotalAmtLbr6";
			/// <summary>The TotalAmtLbrPnlMech attribute name constant.</summary>
			public const string TotalAmtLbrPnlMech = "TotalAmtLbrPnlMech";
			/// <summary>The TotalAmtMalfunctions attribute name constant.</summary>
			public const string TotalAmtMalfunctions = "TotalAmtMalfunctions";
			/// <summary>The TotalAmtPaintMaterial attribute name constant.</summary>
			public const string TotalAmtPaintMaterial = "TotalAmtPaintMaterial";
			/// <summary>The TotalAmtPrts attribute name constant.</summary>
			public const string TotalAmtPrts = "TotalAmtPrts";
			/// <summary>The TotalAmtPrtsSupplied attribute name constant.</summary>
			public const string TotalAmtPrtsSupplied = "TotalAmtPrtsSupplied";
			/// <summary>The TotalAmtRepCost attribute name constant.</summary>
			public const string TotalAmtRepCost = "TotalAmtRepCost";
			/// <summary>The TotalAmtSundryPrts attribute name constant.</summary>
			public const string TotalAmtSundryPrts = "TotalAmtSundryPrts";
			/// <summary>The TotalAmtSuppWorkAmt attribute name constant.</summary>
			public const string TotalAmtSuppWorkAmt = "TotalAmtSuppWorkAmt";
		}

		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public string CalcSplitCode
		{
			get { return this.Attributes["CalcSplitCode"].Value as string; }
			set { this.Attributes["CalcSplitCode"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public DateTime ClcSplitExecDate
		{
			get { return (DateTime)this.Attributes["ClcSplitExecDate"].Value; }
			set { this.Attributes["ClcSplitExecDate"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency OverAllDiscountAmt
		{
			get { return (Currency)this.Attributes["OverAllDiscountAmt"].Value; }
			set { this.Attributes["OverAllDiscountAmt"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency PanMechLabourDiscntAmount
		{
			get { return (Currency)this.Attributes["PanMechLabourDiscntAmount"].Value; }
			set { this.Attributes["PanMechLabourDiscntAmount"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency PartsAmtCalmeZa
		{
			get { return (Currency)this.Attributes["PartsAmtCalmeZa"].Value; }
			set { this.Attributes["PartsAmtCalmeZa"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency PartsAmtBInpart
		{
			get { return (Currency)this.Attributes["PartsAmtBInpart"].Value; }
			set { this.Attributes["PartsAmtBInpart"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency PartsAmtInpart
		{
			get { return (Currency)this.Attributes["PartsAmtInpart"].Value; }
			set { this.Attributes["PartsAmtInpart"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency PartsAmtOther
		{
			get { return (Currency)this.Attributes["PartsAmtOther"].Value; }
			set { this.Attributes["PartsAmtOther"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAdditionalAmt
		{
			get { return (Currency)this.Attributes["TotalAdditionalAmt"].Value; }
			set { this.Attributes["TotalAdditionalAmt"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtBettDedPrts
		{
			get { return (Currency)this.Attributes["TotalAmtBettDedPrts"].Value; }
			set { this.Attributes["TotalAmtBettDedPrts"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtDeduction
		{
			get { return (Currency)this.Attributes["TotalAmtDeduction"].Value; }
			set { this.Attributes["TotalAmtDeduction"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtDiscount
		{
			get { return (Currency)this.Attributes["TotalAmtDiscount"].Value; }
			set { this.Attributes["TotalAmtDiscount"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtDmgNotCvrd
		{
			get { return (Currency)this.Attributes["TotalAmtDmgNotCvrd"].Value; }
			set { this.Attributes["TotalAmtDmgNotCvrd"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtEstimate
		{
			get { return (Currency)this.Attributes["TotalAmtEstimate"].Value; }
			set { this.Attributes["TotalAmtEstimate"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtExlcudingVAT
		{
			get { return (Currency)this.Attributes["TotalAmtExlcudingVAT"].Value; }
			set { this.Attributes["TotalAmtExlcudingVAT"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtExtras
		{
			get { return (Currency)this.Attributes["TotalAmtExtras"].Value; }
			set { this.Attributes["TotalAmtExtras"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtFranchise
		{
			get { return (Currency)this.Attributes["TotalAmtFranchise"].Value; }
			set { this.Attributes["TotalAmtFranchise"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtIncludingVAT
		{
			get { return (Currency)this.Attributes["TotalAmtIncludingVAT"].Value; }
			set { this.Attributes["TotalAmtIncludingVAT"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtIREMat
		{
			get { return (Currency)this.Attributes["TotalAmtIREMat"].Value; }
			set { this.Attributes["TotalAmtIREMat"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtLabour
		{
			get { return (Currency)this.Attributes["TotalAmtLabour"].Value; }
			set { this.Attributes["TotalAmtLabour"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtLbr2
		{
			get { return (Currency)this.Attributes["TotalAmtLbr2"].Value; }
			set { this.Attributes["TotalAmtLbr2"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtLbr3
		{
			get { return (Currency)this.Attributes["TotalAmtLbr3"].Value; }
			set { this.Attributes["TotalAmtLbr3"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtLbr4
		{
			get { return (Currency)this.Attributes["TotalAmtLbr4"].Value; }
			set { this.Attributes["TotalAmtLbr4"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtLbr5
		{
			get { return (Currency)this.Attributes["TotalAmtLbr5"].Value; }
			set { this.Attributes["TotalAmtLbr5"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtLbr6
		{
			get { return (Currency)this.Attributes["TotalAmtLbr6"].Value; }
			set { this.Attributes["TotalAmtLbr6"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtLbrPnlMech
		{
			get { return (Currency)this.Attributes["TotalAmtLbrPnlMech"].Value; }
			set { this.Attributes["TotalAmtLbrPnlMech"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtMalfunctions
		{
			get { return (Currency)this.Attributes["TotalAmtMalfunctions"].Value; }
			set { this.Attributes["TotalAmtMalfunctions"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtPaintMaterial
		{
			get { return (Currency)this.Attributes["TotalAmtPaintMaterial"].Value; }
			set { this.Attributes["TotalAmtPaintMaterial"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtPrts
		{
			get { return (Currency)this.Attributes["TotalAmtPrts"].Value; }
			set { this.Attributes["TotalAmtPrts"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtPrtsSupplied
		{
			get { return (Currency)this.Attributes["TotalAmtPrtsSupplied"].Value; }
			set { this.Attributes["TotalAmtPrtsSupplied"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtRepCost
		{
			get { return (Currency)this.Attributes["TotalAmtRepCost"].Value; }
			set { this.Attributes["TotalAmtRepCost"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtSundryPrts
		{
			get { return (Currency)this.Attributes["TotalAmtSundryPrts"].Value; }
			set { this.Attributes["TotalAmtSundryPrts"].Value = value; }
		}
		
		/// <summary>
		/// Strongly typed property which has accessors via the data dictionary.
		/// </summary>
		public Currency TotalAmtSuppWorkAmt
		{
			get { return (Currency)this.Attributes["TotalAmtSuppWorkAmt"].Value; }
			set { this.Attributes["TotalAmtSuppWorkAmt"].Value = value; }
		}
	}
}

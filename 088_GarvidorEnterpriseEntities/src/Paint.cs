using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

/////////////////////////////////////////////////////////////
//
//  Descripción: Clase Paint
//
/////////////////////////////////////////////////////////////

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Entity that represents a PAINT record
    /// </summary>
    [PersistenceInfo("OBID", "PPAINT")]
    [Versioned]
    [Serializable]
    [AssociationAttribute(Paint.Association.JalrozoPaint, Paint.Association.JalrozoPaint, 1, 0, true)]
    public class Paint : WorkItem
    {
        #region Declarations
        private PaintIsNull m_IsNull;
        #endregion

        #region Associations
        /// <summary>
        /// Association identifiers for Paint
        /// </summary>
        public static class Association
        {
            public const string JalrozoPaint = "JalrozoPaint";
        }
        #endregion Associations

        #region Attributes
        /// <summary>
        /// Attribute identifiers for Paint
        /// </summary>
        public new static class Attribute
        {
            /// <summary>
            /// an identifiers for the AreaCount attribute
            /// </summary>
            public const string AreaCount = "AreaCount";


            /// <summary>
            /// an identifiers for the AreaIndicator attribute
            /// </summary>
            public const string AreaIndicator = "AreaIndicator";


            /// <summary>
            /// an identifiers for the BettermentDeductionPcnt attribute
            /// </summary>
            public const string BettermentDeductionPcnt = "BettermentDeductionPcnt";


            /// <summary>
            /// an identifiers for the FixedRateAmt attribute
            /// </summary>
            public const string FixedRateAmt = "FixedRateAmt";


            /// <summary>
            /// an identifiers for the FixedRateIndicator attribute
            /// </summary>
            public const string FixedRateIndicator = "FixedRateIndicator";


            /// <summary>
            /// an identifiers for the MaterialUnitsCount attribute
            /// </summary>
            public const string MaterialUnitsCount = "MaterialUnitsCount";


            /// <summary>
            /// an identifiers for the CodeText attribute
            /// </summary>
            public const string CodeText = "CodeText";


            /// <summary>
            /// an identifiers for the WHCount attribute
            /// </summary>
            public const string WHCount = "WHCount";


            /// <summary>
            /// an identifiers for the WUCount attribute
            /// </summary>
            public const string WUCount = "WUCount";


            /// <summary>
            /// an identifiers for the WUIndicator attribute
            /// </summary>
            public const string WUIndicator = "WUIndicator";


            /// <summary>
            /// an identifiers for the Amount attribute
            /// </summary>
            public const string Amount = "Amount";


            /// <summary>
            /// an identifiers for the AmountIndicator attribute
            /// </summary>
            public const string AmountIndicator = "AmountIndicator";


            /// <summary>
            /// an identifiers for the DescriptionText attribute
            /// </summary>
            public const string DescriptionText = "DescriptionText";


            /// <summary>
            /// an identifiers for the GuideNumber attribute
            /// </summary>
            public const string GuideNumber = "GuideNumber";


            /// <summary>
            /// an identifiers for the ReferenceSequence attribute
            /// </summary>
            public const string ReferenceSequence = "ReferenceSequence";


            /// <summary>
            /// an identifiers for the RepairMethod attribute
            /// </summary>
            public const string RepairMethod = "RepairMethod";


        }
        #endregion Attributes

        #region Operations

        /// <summary>
        ///	Initialises the attribute collection and sets the metadata 
        /// </summary>
        private void InitialiseAttributes()
		{
			base.AddAttributeInfo("AreaCount", 0, typeof(Int32));
			base.AddAttributeInfo("AreaIndicator", 1, typeof(String));
			base.AddAttributeInfo("BettermentDeductionPcnt", 0, typeof(Double));
			base.AddAttributeInfo("FixedRateAmt", 0, typeof(Currency));
			base.AddAttributeInfo("FixedRateIndicator", 1, typeof(String));
			base.AddAttributeInfo("MaterialUnitsCount", 0, typeof(Int32));

			// Set up the root class
            base.SetRootEntityType(typeof(CalculationItem));
		}

		/// <summary>
		/// Constructor
		/// </summary>
        public Paint()
        {
            // Làlamar a Método para inicializar metadata
            this.InitialiseAttributes();

            // Init the enumerated type
            this.m_IsNull = new PaintIsNull(base.Attributes);
        }

		/// <summary>
		/// Gets the AreaCount
		/// </summary>
		public int AreaCount
		{
			get { return (int)base.Attributes[Attribute.AreaCount].Value; }
			set { base.Attributes[Attribute.AreaCount].Value = value; }
		}

		/// <summary>
		/// Gets the AreaIndicator
		/// </summary>
		public string AreaIndicator
		{
			get { return base.Attributes[Attribute.AreaIndicator].Value as string; }
			set { base.Attributes[Attribute.AreaIndicator].Value = value; }
		}

		/// <summary>
		/// Gets the BettermentDeductionPcnt
		/// </summary>
		public double BettermentDeductionPcnt
		{
			get { return (double)base.Attributes[Attribute.BettermentDeductionPcnt].Value; }
			set { base.Attributes[Attribute.BettermentDeductionPcnt].Value = value; }
		}

		/// <summary>
		/// Gets the FixedRateAmt
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency FixedRateAmt
		{
			get { return (Garvidor.Common.BaseEntities.Currency)base.Attributes[Attribute.FixedRateAmt].Value; }
			set { base.Attributes[Attribute.FixedRateAmt].Value = value; }
		}

		/// <summary>
		/// Gets the FixedRateIndicator
		/// </summary>
		public string FixedRateIndicator
		{
			get { return base.Attributes[Attribute.FixedRateIndicator].Value as string; }
			set { base.Attributes[Attribute.FixedRateIndicator].Value = value; }
		}

		/// <summary>
		/// Gets the MaterialUnitsCount
		/// </summary>
		public int MaterialUnitsCount
		{
			get { return (int)base.Attributes[Attribute.MaterialUnitsCount].Value; }
			set { base.Attributes[Attribute.MaterialUnitsCount].Value = value; }
		}

		/// <summary>
		/// Gets the IsNull instance
		/// </summary>
		public PaintIsNull IsNull
		{
			get { return m_IsNull; }
		}
        #endregion



        #region Association

        /// <summary>
        /// Gets JalrozoPaint
        /// </summary>
        public JalrozoPaint JalrozoPaint
        {
            get { return (JalrozoPaint)base.Associated[Association.JalrozoPaint].AsObject; }
        }
        #endregion
    }
}

/*
 * Keeps a salvage part's data as named, typed entries in the inherited Attributes collection, and
 * each property reads or writes its entry by that name. The constructor registers every entry
 * first and only then builds the IsNull view over the collection. ToString and SetSavings use that
 * view to tell an amount that was never set from one that was. SetSavings derives Saving and
 * SavingPC from Amount and OEMAmount. Nothing here recomputes them when either amount changes
 * later, so callers must call it again. The nested Attribute class repeats each registered name as
 * a string constant.
 */
using System;

using Garvidor.Common.BaseEntities;
    
namespace Garvidor.Enterprise.Entities
{
    #region <<Class Definition>>

    /// <summary>
    /// The entity is declared with two associations, one to Repair and one to DamageEstimate, both
    /// with the arguments 1, AggregationType.None and false, and it carries the Versioned marker.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID","SVGPRT")]
    [AssociationAttribute("SalvagePart","Repair",1,AggregationType.None,false)]
    [AssociationAttribute("SalvagePart","DamageEstimate",1,AggregationType.None,false)]
    [Versioned]
    public class SalvagePart : DocumentEntity
    {
        #endregion
        
        #region <<IsNullStruct>>
        
        /// <summary>
        /// Assigned once in the constructor and exposed only through the read-only IsNull property.
        /// </summary>
        private SalvagePartIsNull m_IsNull;
        /// <summary>
        /// Gets a reference to the IsNull property of the
        /// entity. This property will return true for a particular 
        /// attribute if the value has never been set before.
        /// </summary>
        public SalvagePartIsNull IsNull
        {
            // Returns the view built in the constructor, so its flags reflect the same Attributes
            // collection the typed accessors write to.
            get { return m_IsNull; }
        }
        #endregion
        
        #region <<Attribute Definitions>>
        
        /// <summary>
        /// Every lookup in this class is by string, so each name registered here must match exactly
        /// the string used by its accessor and its Attribute constant. A mismatch would only show
        /// up when that accessor runs. The second argument is nonzero only for the five string
        /// attributes: 20 for DescriptionText, 18 for the two part numbers, and 150 for Source and
        /// SupplierName.
        /// </summary>
        private void InitialiseAttributes()
        {
            // Attributes
            AddAttributeInfo("Amount", 0, typeof(Garvidor.Common.BaseEntities.Currency));
            AddAttributeInfo("ApplyMarkUp", 0, typeof(bool));
            AddAttributeInfo("ZendarexSalvageId", 0, typeof(System.Guid));
            AddAttributeInfo("AuthCost", 0, typeof(Garvidor.Common.BaseEntities.Currency));
            AddAttributeInfo("AuthDate", 0, typeof(System.DateTime));
            AddAttributeInfo("ConfirmationStatus", 0, typeof(int));
            AddAttributeInfo("ConfirmDate", 0, typeof(System.DateTime));
            AddAttributeInfo("DeleteNoteSent", 0, typeof(bool));
            AddAttributeInfo("DescriptionText", 20, typeof(string));
            AddAttributeInfo("DiscountPC", 0, typeof(Garvidor.Common.BaseEntities.Currency));
            AddAttributeInfo("Distance", 0, typeof(double));
            AddAttributeInfo("GuideNumber", 0, typeof(int));
            AddAttributeInfo("MarkUP", 0, typeof(Garvidor.Common.BaseEntities.Currency));
            AddAttributeInfo("OEMAmount", 0, typeof(Garvidor.Common.BaseEntities.Currency));
            AddAttributeInfo("OEMPartNumber", 18, typeof(string));
            AddAttributeInfo("PartId", 0, typeof(System.Guid));
            AddAttributeInfo("PartNumber", 18, typeof(string));
            AddAttributeInfo("ReplacementType", 0, typeof(Garvidor.Enterprise.Entities.PartTypeEnum));
            AddAttributeInfo("RequestDate", 0, typeof(System.DateTime));
            AddAttributeInfo("SalvPartProcStatusEnum", 0, typeof(Garvidor.Enterprise.Entities.SalvagePartProcessStatusEnum));
            AddAttributeInfo("Saving", 0, typeof(Garvidor.Common.BaseEntities.Currency));
            AddAttributeInfo("SavingPC", 0, typeof(Garvidor.Common.BaseEntities.Currency));
            AddAttributeInfo("Source", 150, typeof(string));
            AddAttributeInfo("SupplierCode", 0, typeof(int));
            AddAttributeInfo("SupplierName", 150, typeof(string));
        }
        
        #endregion

        #region <<Constructors>>

		/// <summary>
		/// Constructor.
		/// </summary>
        public SalvagePart()
        {
            // Must run before the IsNull view is created, so that the view is built over a
            // collection that already holds every attribute.
            InitialiseAttributes();
             
            // Built from the populated collection; ToString and SetSavings depend on it to decide
            // whether Amount and OEMAmount were set.
            m_IsNull = new SalvagePartIsNull(Attributes);
        }

        #endregion

        #region <<Typed Accessors>>
        
        /// <summary>
        /// The Currency accessors cast Value straight to Currency, so the stored object must be of
        /// that type for a read to succeed.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency Amount
		{
		    get { return (Garvidor.Common.BaseEntities.Currency)Attributes["Amount"].Value; }
			set { Attributes["Amount"].Value =  value; }
		}
        
        /// <summary>
        /// An unboxing cast to bool; if the stored value is null or not a bool, the read throws
        /// instead of returning false.
        /// </summary>
        public bool ApplyMarkUp
		{
		    get { return (bool)Attributes["ApplyMarkUp"].Value; }
			set { Attributes["ApplyMarkUp"].Value =  value; }
		}
        
        public System.Guid ZendarexSalvageId
		{
		    get { return (System.Guid)Attributes["ZendarexSalvageId"].Value; }
			set { Attributes["ZendarexSalvageId"].Value =  value; }
		}
        
        public Garvidor.Common.BaseEntities.Currency AuthCost
		{
		    get { return (Garvidor.Common.BaseEntities.Currency)Attributes["AuthCost"].Value; }
			set { Attributes["AuthCost"].Value =  value; }
		}
        
        public System.DateTime AuthDate
		{
		    get { return (System.DateTime)Attributes["AuthDate"].Value; }
			set { Attributes["AuthDate"].Value =  value; }
		}
        
        public int ConfirmationStatus
		{
            get { return (int)Attributes["ConfirmationStatus"].Value; }
			set { Attributes["ConfirmationStatus"].Value = value; }
		}
        
        public System.DateTime ConfirmDate
		{
		    get { return (System.DateTime)Attributes["ConfirmDate"].Value; }
			set { Attributes["ConfirmDate"].Value =  value; }
		}
        
        public bool DeleteNoteSent
		{
		    get { return (bool)Attributes["DeleteNoteSent"].Value; }
			set { Attributes["DeleteNoteSent"].Value =  value; }
		}
        
        public string DescriptionText
		{
            // Uses as rather than a cast, so a null or non-string value reads back as null instead
            // of throwing; the other string accessors behave the same way.
            get { return Attributes["DescriptionText"].Value as string; }
			set { Attributes["DescriptionText"].Value = value; }
		}
        
        public Garvidor.Common.BaseEntities.Currency DiscountPC
		{
		    get { return (Garvidor.Common.BaseEntities.Currency)Attributes["DiscountPC"].Value; }
			set { Attributes["DiscountPC"].Value =  value; }
		}
        
        public double Distance
		{
		    get { return (double)Attributes["Distance"].Value; }
			set { Attributes["Distance"].Value =  value; }
		}
        
        public int GuideNumber
		{
            get { return (int)Attributes["GuideNumber"].Value; }
			set { Attributes["GuideNumber"].Value = value; }
		}
        
        public Garvidor.Common.BaseEntities.Currency MarkUP
		{
		    get { return (Garvidor.Common.BaseEntities.Currency)Attributes["MarkUP"].Value; }
			set { Attributes["MarkUP"].Value =  value; }
		}
        
        public Garvidor.Common.BaseEntities.Currency OEMAmount
		{
		    get { return (Garvidor.Common.BaseEntities.Currency)Attributes["OEMAmount"].Value; }
			set { Attributes["OEMAmount"].Value =  value; }
		}
        
        public string OEMPartNumber
		{
            get { return Attributes["OEMPartNumber"].Value as string; }
			set { Attributes["OEMPartNumber"].Value = value; }
		}
        
        public System.Guid PartId
		{
		    get { return (System.Guid)Attributes["PartId"].Value; }
			set { Attributes["PartId"].Value =  value; }
		}
        
        public string PartNumber
		{
            get { return Attributes["PartNumber"].Value as string; }
			set { Attributes["PartNumber"].Value = value; }
		}
        
        public Garvidor.Enterprise.Entities.PartTypeEnum ReplacementType
		{
            // Unboxes to PartTypeEnum, so the stored value must be a boxed value of that enum or
            // of its underlying type.
            get { return (Garvidor.Enterprise.Entities.PartTypeEnum)Attributes["ReplacementType"].Value; }
			set { Attributes["ReplacementType"].Value = value; }
		}
        
        public System.DateTime RequestDate
		{
		    get { return (System.DateTime)Attributes["RequestDate"].Value; }
			set { Attributes["RequestDate"].Value =  value; }
		}
        
        public Garvidor.Enterprise.Entities.SalvagePartProcessStatusEnum SalvPartProcStatusEnum
		{
            // The same unboxing rule as ReplacementType applies, here to
            // SalvagePartProcessStatusEnum.
            get { return (Garvidor.Enterprise.Entities.SalvagePartProcessStatusEnum)Attributes["SalvPartProcStatusEnum"].Value; }
			set { Attributes["SalvPartProcStatusEnum"].Value = value; }
		}
        
        public Garvidor.Common.BaseEntities.Currency Saving
		{
		    get { return (Garvidor.Common.BaseEntities.Currency)Attributes["Saving"].Value; }
			set { Attributes["Saving"].Value =  value; }
		}
        
        public Garvidor.Common.BaseEntities.Currency SavingPC
		{
		    get { return (Garvidor.Common.BaseEntities.Currency)Attributes["SavingPC"].Value; }
			set { Attributes["SavingPC"].Value =  value; }
		}
        
        public string Source
		{
            get { return Attributes["Source"].Value as string; }
			set { Attributes["Source"].Value = value; }
		}
        
        public int SupplierCode
		{
            get { return (int)Attributes["SupplierCode"].Value; }
			set { Attributes["SupplierCode"].Value = value; }
		}
        
        public string SupplierName
		{
            get { return Attributes["SupplierName"].Value as string; }
			set { Attributes["SupplierName"].Value = value; }
		}
        
        #endregion
        #region <<Utility Methods>>

		/// <summary>
		/// Returns a string representation that details most important attributes in the entity.
		/// </summary>
		/// <returns>string</returns>
		public override String ToString()
		{
            // A part with PartNumber "AB12", DescriptionText "Door" and no Amount ever set formats
            // as "AB12 - Door @ Free". Once Amount is set, even to zero, the amount is shown
            // through its "C" format instead of the word Free.
            return String.Format("{0} - {1} @ {2}", this.PartNumber, this.DescriptionText, this.IsNull.Amount ? "Free" : this.Amount.ToString("C"));
        }

        /// <summary>
        /// Recomputes Saving and SavingPC from the current Amount and OEMAmount. For example,
        /// OEMAmount 200 and Amount 150 give a Saving of 50 and a SavingPC of 50 / 200 * 100 = 25.
        /// If Amount exceeds OEMAmount, Saving comes out negative. If either amount is unset, both
        /// results are reset to zero.
        /// </summary>
        public void  SetSavings()
        {
            // Starts at zero and keeps that value unless both amounts are set and OEMAmount is
            // positive, so every other path stores a zero percentage.
            Currency savingPC = new Currency(0);

            //Saving is not applicable for free parts
            if (!this.IsNull.Amount && !this.IsNull.OEMAmount)
                this.Saving = OEMAmount - Amount;
            else
                this.Saving = new Currency(0);

            // Repeats the same both-set check as the Saving branch, so the percentage is only
            // derived from a Saving that was actually computed from the two amounts.
            if (!this.IsNull.Amount && !this.IsNull.OEMAmount)
            {
                // Guards the division: an OEMAmount of zero or less leaves the percentage at zero
                // instead of dividing by it. The ratio is taken before multiplying by 100.
                if (OEMAmount > 0)
                    savingPC = Saving / OEMAmount * 100;
            }
            // Written on every call, so a stale percentage from an earlier run is always
            // overwritten.
            this.SavingPC = savingPC;
        }

        #endregion

        /// <summary>
        /// Static class to define the entity's attributes.
        /// </summary>
        public static class Attribute
        {
            /// <summary>The name of the Amount attribute</summary>
            public const string Amount = "Amount";
            /// <summary>The name of the ApplyMarkUp attribute</summary>
            public const string ApplyMarkUp = "ApplyMarkUp";
            /// <summary>The name of the ZendarexSalvageId attribute</summary>
            public const string ZendarexSalvageId = "ZendarexSalvageId";
            /// <summary>The name of the AuthCost attribute</summary>
            public const string AuthCost = "AuthCost";
            /// <summary>The name of the AuthDate attribute</summary>
            public const string AuthDate = "AuthDate";
            /// <summary>The name of the ConfirmationStatus attribute</summary>
            public const string ConfirmationStatus = "ConfirmationStatus";
            /// <summary>The name of the ConfirmDate attribute</summary>
            public const string ConfirmDate = "ConfirmDate";
            /// <summary>The name of the DeleteNoteSent attribute</summary>
            public const string DeleteNoteSent = "DeleteNoteSent";
            /// <summary>The name of the DescriptionText attribute</summary>
            public const string DescriptionText = "DescriptionText";
            /// <summary>The name of the DiscountPC attribute</summary>
            public const string DiscountPC = "DiscountPC";
            /// <summary>The name of the Distance attribute</summary>
            public const string Distance = "Distance";
            /// <summary>The name of the GuideNumber attribute</summary>
            public const string GuideNumber = "GuideNumber";
            /// <summary>The name of the MarkUP attribute</summary>
            public const string MarkUP = "MarkUP";
            /// <summary>The name of the OEMAmount attribute</summary>
            public const string OEMAmount = "OEMAmount";
            /// <summary>The name of the OEMPartNumber attribute</summary>
            public const string OEMPartNumber = "OEMPartNumber";
            /// <summary>The name of the PartId attribute</summary>
            public const string PartId = "PartId";
            /// <summary>The name of the PartNumber attribute</summary>
            public const string PartNumber = "PartNumber";
            /// <summary>The name of the ReplacementType attribute</summary>
            public const string ReplacementType = "ReplacementType";
            /// <summary>The name of the RequestDate attribute</summary>
            public const string RequestDate = "RequestDate";
            /// <summary>The name of the SalvPartProcStatusEnum attribute</summary>
            public const string SalvPartProcStatusEnum = "SalvPartProcStatusEnum";
            /// <summary>The name of the Saving attribute</summary>
            public const string Saving = "Saving";
            /// <summary>The name of the SavingPC attribute</summary>
            public const string SavingPC = "SavingPC";
            /// <summary>The name of the Source attribute</summary>
            public const string Source = "Source";
            /// <summary>The name of the SupplierCode attribute</summary>
            public const string SupplierCode = "SupplierCode";
            /// <summary>The name of the SupplierName attribute</summary>
            public const string SupplierName = "SupplierName";
        }
    }
}

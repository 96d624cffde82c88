/*
 * Carries the auction figures for one assessment case: an accept-to-send flag and four Currency
 * values, all kept in the name-keyed Attributes collection. A single link to the owning
 * AoAssessment is kept in Associated. The constructor registers the five entries before wrapping
 * the collection in the IsNull helper, and every property then reads and writes by the same key
 * string.
 */
namespace Garvidor.Enterprise.Entities

{
    #region Using Directives

    using System;
    using System.Xml.XPath;

    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #endregion

    /// <summary>
    /// Represents the AoCaseAuction.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CASACT", "AlneTia")]
    [AssociationAttribute("AoAssessment", "AoAssessment", 1, AggregationType.Composition, true)]
    public class AoCaseAuction : DocumentEntity
    {
        private AoCaseAuctionIsNull m_IsNull;
        #region Public properties

        /// <summary>
        /// Gets an object that allows to check if particular property is null.
        /// </summary>
        public AoCaseAuctionIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        private void InitialiseAttributes()
        {
            // Every entry here passes 0 as its second argument, and all five are value types, so
            // each getter below unboxes with a direct cast.
            this.AddAttributeInfo("AcceptSendAuction", 0, typeof(Boolean));
            this.AddAttributeInfo("BasePrice", 0, typeof(Currency));
            this.AddAttributeInfo("CalculationValueExcVat", 0, typeof(Currency));
            this.AddAttributeInfo("MarketValue", 0, typeof(Currency));
            this.AddAttributeInfo("MarketValuePercent", 0, typeof(Currency));
        }

        public AoCaseAuction()
        {
            InitialiseAttributes();

            // Must follow InitialiseAttributes, because built earlier the helper would receive a
            // collection holding none of the five entries.
            this.m_IsNull = new AoCaseAuctionIsNull(this.Attributes);
        }

        /// <summary>
        /// If the stored Value is null, the cast throws rather than yielding false. The same holds
        /// for the four Currency properties below.
        /// </summary>
        public Boolean AcceptSendAuction
        {
            get
            {
                return (Boolean)this.Attributes["AcceptSendAuction"].Value;
            }
            set
            {
                this.Attributes["AcceptSendAuction"].Value = value;
            }
        }
        public Currency BasePrice
        {
            get
            {
                return (Currency)this.Attributes["BasePrice"].Value;
            }
            set
            {
                this.Attributes["BasePrice"].Value = value;
            }
        }
        public Currency CalculationValueExcVat
        {
            get
            {
                return (Currency)this.Attributes["CalculationValueExcVat"].Value;
            }
            set
            {
                this.Attributes["CalculationValueExcVat"].Value = value;
            }
        }
        public Currency MarketValue
        {
            get
            {
                return (Currency)this.Attributes["MarketValue"].Value;
            }
            set
            {
                this.Attributes["MarketValue"].Value = value;
            }
        }
        /// <summary>
        /// Stored with the same Currency type as the three money amounts above, and nothing here
        /// computes it from MarketValue or BasePrice.
        /// </summary>
        public Currency MarketValuePercent
        {
            get
            {
                return (Currency)this.Attributes["MarketValuePercent"].Value;
            }
            set
            {
                this.Attributes["MarketValuePercent"].Value = value;
            }
        }
        /// <summary>
        /// The getter casts AsObject to AoAssessment, so null passes through as null and any other
        /// type throws. The setter replaces the list contents with value.
        /// </summary>
        public AoAssessment AoAssessment
        {
            get
            {
                return (AoAssessment)this.Associated["AoAssessment"].AsObject;
            }
            set
            {
                this.Associated["AoAssessment"].AsList.Replace(value);
            }
        }
        #endregion
    #region Public members
        /// <summary>
        /// Only one association exists for this entity, and its key must match the literal used in
        /// the AoAssessment property.
        /// </summary>
        public static class Association
    {
            public const String AoAssessment = "AoAssessment";
    }
        public static class Attribute
    {
            public const String AcceptSendAuction = "AcceptSendAuction";
            public const String BasePrice = "BasePrice";
            public const String CalculationValueExcVat = "CalculationValueExcVat";
            public const String MarketValue = "MarketValue";
            public const String MarketValuePercent = "MarketValuePercent";
    }
        #endregion
    }
}

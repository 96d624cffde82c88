/*
 * Records one entry in the auction history of an assessment case: whether sending to auction was
 * accepted, when the entry was created, a damage description and free notes. The values sit in the
 * name-keyed Attributes collection. Three links sit in Associated: the assessment, the registering
 * business role and an EventType. The constructor must register the attribute entries before
 * building the IsNull helper over them, and the Association and Attribute constants repeat the key
 * strings the properties use.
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
    /// Represents the AoCaseAuctionHist.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CASHIS", "AlneTia")]
    [AssociationAttribute("AoAssessment", "AoAssessment", 1, AggregationType.Composition, true)]
    [AssociationAttribute("RegisteredBy", "AeeBusRole", 1, AggregationType.Composition, true)]
    [AssociationAttribute("EventType", "EventType", 1, AggregationType.Composition, true)]
    public class AoCaseAuctionHist : DocumentEntity
    {
        private AoCaseAuctionHistIsNull m_IsNull;
        #region Public properties

        /// <summary>
        /// Gets an object that allows to check if particular property is null.
        /// </summary>
        public AoCaseAuctionHistIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("AcceptSendAuction", 0, typeof(Boolean));
            this.AddAttributeInfo("CreatedDate", 0, typeof(DateTime));
            // DamageDescription and Notes carry 255 and 500 as their second argument, while the
            // value-type entries carry 0.
            this.AddAttributeInfo("DamageDescription", 255, typeof(String));
            this.AddAttributeInfo("Notes", 500, typeof(String));
        }

        public AoCaseAuctionHist()
        {
            InitialiseAttributes();

            // Placed after registration so the helper shares a collection that already holds all
            // four entries.
            this.m_IsNull = new AoCaseAuctionHistIsNull(this.Attributes);
        }

        /// <summary>
        /// Read with a direct unbox, as CreatedDate is, so a null stored value throws. The two
        /// string properties return null instead.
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
        public DateTime CreatedDate
        {
            get
            {
                return (DateTime)this.Attributes["CreatedDate"].Value;
            }
            set
            {
                this.Attributes["CreatedDate"].Value = value;
            }
        }
        public String DamageDescription
        {
            get
            {
                return this.Attributes["DamageDescription"].Value as String;
            }
            set
            {
                this.Attributes["DamageDescription"].Value = value;
            }
        }
        public String Notes
        {
            get
            {
                return this.Attributes["Notes"].Value as String;
            }
            set
            {
                this.Attributes["Notes"].Value = value;
            }
        }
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
        /// <summary>
        /// RegisteredBy and EventType follow the same pattern as AoAssessment. The getter casts
        /// AsObject to the declared type and throws on a mismatched type, and the setter replaces
        /// the list contents with the single value.
        /// </summary>
        public AeeBusRole RegisteredBy
        {
            get
            {
                return (AeeBusRole)this.Associated["RegisteredBy"].AsObject;
            }
            set
            {
                this.Associated["RegisteredBy"].AsList.Replace(value);
            }
        }
        public EventType EventType
        {
            get
            {
                return (EventType)this.Associated["EventType"].AsObject;
            }
            set
            {
                this.Associated["EventType"].AsList.Replace(value);
            }
        }
        #endregion
    #region Public members
        /// <summary>
        /// Keys here must equal the literals in the properties above, or a lookup by constant no
        /// longer finds the entry the property uses.
        /// </summary>
        public static class Association
    {
            public const String AoAssessment = "AoAssessment";
            public const String RegisteredBy = "RegisteredBy";
            public const String EventType = "EventType";
    }
        public static class Attribute
    {
            public const String AcceptSendAuction = "AcceptSendAuction";
            public const String CreatedDate = "CreatedDate";
            public const String DamageDescription = "DamageDescription";
            public const String Notes = "Notes";
    }
        #endregion
    }
}

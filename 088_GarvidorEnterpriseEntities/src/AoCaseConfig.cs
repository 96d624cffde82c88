/*
 * Holds one configuration record tied to an insurer business role. It stores a configuration type,
 * a document name, an hour count, a location string, a Currency percentage and a withdrawal note
 * in the name-keyed Attributes collection, and the insurer link in Associated. Unlike the case
 * entities it has no AoAssessment link. Two further AssociationAttribute entries, both keyed
 * AoCaseConfig with 0 and false, point to AoConfigPctNotif and AoCaseProcessDocum and have no
 * property or constant here. The constructor registers the entries before building IsNull over
 * them.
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
    /// Represents the AoCaseConfig.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CASCON", "AlneTia")]
    [AssociationAttribute("AoCaseConfig", "AoConfigPctNotif", 0, AggregationType.Composition, false)]
    [AssociationAttribute("AoCaseConfig", "AoCaseProcessDocum", 0, AggregationType.Composition, false)]
    [AssociationAttribute("InsurerCompany", "AeeBusRole", 1, AggregationType.Composition, true)]
    public class AoCaseConfig : DocumentEntity
    {
        private AoCaseConfigIsNull m_IsNull;
        #region Public properties

        /// <summary>
        /// Gets an object that allows to check if particular property is null.
        /// </summary>
        public AoCaseConfigIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        private void InitialiseAttributes()
        {
            // The string entries get nonzero second arguments (255, 100, 500), and the enum, Int32
            // and Currency entries get 0.
            this.AddAttributeInfo("ConfigurationType", 0, typeof(AoConfigurationTypeEnum));
            this.AddAttributeInfo("DocumentName", 255, typeof(String));
            this.AddAttributeInfo("HoursNotifyCompromise", 0, typeof(Int32));
            this.AddAttributeInfo("LocationPctNotif", 100, typeof(String));
            this.AddAttributeInfo("MarketValuePercent", 0, typeof(Currency));
            this.AddAttributeInfo("WithdrawnNote", 500, typeof(String));
        }

        public AoCaseConfig()
        {
            InitialiseAttributes();

            // Must come after InitialiseAttributes so the helper is built on the full set of six
            // entries.
            this.m_IsNull = new AoCaseConfigIsNull(this.Attributes);
        }

        /// <summary>
        /// Unboxes straight to AoConfigurationTypeEnum, so a null value throws. No check is made
        /// that the stored value is one of the enum's named members.
        /// </summary>
        public AoConfigurationTypeEnum ConfigurationType
        {
            get
            {
                return (AoConfigurationTypeEnum)this.Attributes["ConfigurationType"].Value;
            }
            set
            {
                this.Attributes["ConfigurationType"].Value = value;
            }
        }
        public String DocumentName
        {
            get
            {
                return this.Attributes["DocumentName"].Value as String;
            }
            set
            {
                this.Attributes["DocumentName"].Value = value;
            }
        }
        /// <summary>
        /// A plain Int32 with no range check here, so zero or negative values are stored as given.
        /// </summary>
        public Int32 HoursNotifyCompromise
        {
            get
            {
                return (Int32)this.Attributes["HoursNotifyCompromise"].Value;
            }
            set
            {
                this.Attributes["HoursNotifyCompromise"].Value = value;
            }
        }
        public String LocationPctNotif
        {
            get
            {
                return this.Attributes["LocationPctNotif"].Value as String;
            }
            set
            {
                this.Attributes["LocationPctNotif"].Value = value;
            }
        }
        /// <summary>
        /// Same name and Currency type as MarketValuePercent on AoCaseAuction, but nothing in
        /// either class copies one into the other.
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
        public String WithdrawnNote
        {
            get
            {
                return this.Attributes["WithdrawnNote"].Value as String;
            }
            set
            {
                this.Attributes["WithdrawnNote"].Value = value;
            }
        }
        /// <summary>
        /// The getter casts AsObject to AeeBusRole and throws on another type. The setter replaces
        /// the list contents with value.
        /// </summary>
        public AeeBusRole InsurerCompany
        {
            get
            {
                return (AeeBusRole)this.Associated["InsurerCompany"].AsObject;
            }
            set
            {
                this.Associated["InsurerCompany"].AsList.Replace(value);
            }
        }
        #endregion
    #region Public members
        /// <summary>
        /// Only InsurerCompany has a constant; the two AoCaseConfig-keyed associations are left
        /// out.
        /// </summary>
        public static class Association
    {
            public const String InsurerCompany = "InsurerCompany";
    }
        public static class Attribute
    {
            public const String ConfigurationType = "ConfigurationType";
            public const String DocumentName = "DocumentName";
            public const String HoursNotifyCompromise = "HoursNotifyCompromise";
            public const String LocationPctNotif = "LocationPctNotif";
            public const String MarketValuePercent = "MarketValuePercent";
            public const String WithdrawnNote = "WithdrawnNote";
    }
        #endregion
    }
}

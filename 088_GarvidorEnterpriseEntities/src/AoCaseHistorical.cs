/*
 * Logs a change event on an assessment case as notes, an original value kept as text and a
 * registration time. Each event links to the assessment, an EventType and the registering business
 * role. The constructor registers the three attribute entries and then builds the IsNull helper on
 * the same collection. Every property reads and writes by key string, and Association and
 * Attribute expose those strings.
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
    /// Represents the AoCaseHistorical.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CASHIT", "AlneTia")]
    [AssociationAttribute("AoAssessment", "AoAssessment", 1, AggregationType.Composition, true)]
    [AssociationAttribute("EventType", "EventType", 1, AggregationType.Composition, true)]
    [AssociationAttribute("RegisteredBy", "AeeBusRole", 1, AggregationType.Composition, true)]
    public class AoCaseHistorical : DocumentEntity
    {
        private AoCaseHistoricalIsNull m_IsNull;
        #region Public properties

        /// <summary>
        /// Gets an object that allows to check if particular property is null.
        /// </summary>
        public AoCaseHistoricalIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("Notes", 500, typeof(String));
            // OriginalValue is typed String, so whatever is stored here is held as text and the
            // getter never converts it to another type.
            this.AddAttributeInfo("OriginalValue", 255, typeof(String));
            this.AddAttributeInfo("RegisteredDate", 0, typeof(DateTime));
        }

        public AoCaseHistorical()
        {
            InitialiseAttributes();

            // Follows registration so the helper wraps all three entries.
            this.m_IsNull = new AoCaseHistoricalIsNull(this.Attributes);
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
        public String OriginalValue
        {
            get
            {
                return this.Attributes["OriginalValue"].Value as String;
            }
            set
            {
                this.Attributes["OriginalValue"].Value = value;
            }
        }
        /// <summary>
        /// A direct unbox, so a null stored value throws, unlike Notes and OriginalValue, which
        /// come back as null through as.
        /// </summary>
        public DateTime RegisteredDate
        {
            get
            {
                return (DateTime)this.Attributes["RegisteredDate"].Value;
            }
            set
            {
                this.Attributes["RegisteredDate"].Value = value;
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
        /// The getter casts AsObject to EventType and throws on any other type, and the setter
        /// replaces the list contents. AoAssessment and RegisteredBy work the same way.
        /// </summary>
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
        #endregion
    #region Public members
        /// <summary>
        /// Must stay equal to the literals used by the three association properties.
        /// </summary>
        public static class Association
    {
            public const String AoAssessment = "AoAssessment";
            public const String EventType = "EventType";
            public const String RegisteredBy = "RegisteredBy";
    }
        /// <summary>
        /// The attribute keys match InitialiseAttributes exactly; a mismatch would look up a name
        /// that was never registered.
        /// </summary>
        public static class Attribute
    {
            public const String Notes = "Notes";
            public const String OriginalValue = "OriginalValue";
            public const String RegisteredDate = "RegisteredDate";
    }
        #endregion
    }
}

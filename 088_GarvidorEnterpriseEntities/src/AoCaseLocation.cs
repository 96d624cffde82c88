/*
 * Tracks where a salvaged vehicle is held for an assessment case. It keeps entry, last
 * notification and withdrawal dates, a location code, three day counts and an
 * AoVehicleLocationEnum value in the name-keyed Attributes collection. Associated links the record
 * to the assessment and to two business roles under the keys BsCompany and LotCompany. The
 * constructor registers the eight entries and then builds IsNull on the same collection. Every
 * typed property goes through those keys, which Association and Attribute repeat as constants.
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
    /// Represents the AoCaseLocation.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CASLOC", "AlneTia")]
    [AssociationAttribute("AoAssessment", "AoAssessment", 1, AggregationType.Composition, true)]
    [AssociationAttribute("BsCompany", "AeeBusRole", 1, AggregationType.Composition, true)]
    [AssociationAttribute("LotCompany", "AeeBusRole", 1, AggregationType.Composition, true)]
    public class AoCaseLocation : DocumentEntity
    {
        private AoCaseLocationIsNull m_IsNull;
        #region Public properties

        /// <summary>
        /// Gets an object that allows to check if particular property is null.
        /// </summary>
        public AoCaseLocationIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("EntryDate", 0, typeof(DateTime));
            this.AddAttributeInfo("LastNotifDate", 0, typeof(DateTime));
            // LocationCode alone gets a nonzero second argument (20); the dates, counts and enum
            // pass 0.
            this.AddAttributeInfo("LocationCode", 20, typeof(String));
            this.AddAttributeInfo("LocationDaysAllowed", 0, typeof(Int32));
            this.AddAttributeInfo("LocationDaysLeft", 0, typeof(Int32));
            this.AddAttributeInfo("LocationDaysUsed", 0, typeof(Int32));
            this.AddAttributeInfo("VehicleLocation", 0, typeof(AoVehicleLocationEnum));
            this.AddAttributeInfo("WithdrawnDate", 0, typeof(DateTime));
        }

        public AoCaseLocation()
        {
            InitialiseAttributes();

            // Runs after registration so the helper is given all eight entries.
            this.m_IsNull = new AoCaseLocationIsNull(this.Attributes);
        }

        /// <summary>
        /// EntryDate, LastNotifDate and WithdrawnDate all unbox directly, so reading one whose
        /// stored value is null throws.
        /// </summary>
        public DateTime EntryDate
        {
            get
            {
                return (DateTime)this.Attributes["EntryDate"].Value;
            }
            set
            {
                this.Attributes["EntryDate"].Value = value;
            }
        }
        public DateTime LastNotifDate
        {
            get
            {
                return (DateTime)this.Attributes["LastNotifDate"].Value;
            }
            set
            {
                this.Attributes["LastNotifDate"].Value = value;
            }
        }
        public String LocationCode
        {
            get
            {
                return this.Attributes["LocationCode"].Value as String;
            }
            set
            {
                this.Attributes["LocationCode"].Value = value;
            }
        }
        /// <summary>
        /// LocationDaysAllowed, LocationDaysLeft and LocationDaysUsed are separate entries with no
        /// arithmetic between them. Setting Allowed to 30 and Used to 12 leaves Left at whatever
        /// was stored before, not 18.
        /// </summary>
        public Int32 LocationDaysAllowed
        {
            get
            {
                return (Int32)this.Attributes["LocationDaysAllowed"].Value;
            }
            set
            {
                this.Attributes["LocationDaysAllowed"].Value = value;
            }
        }
        public Int32 LocationDaysLeft
        {
            get
            {
                return (Int32)this.Attributes["LocationDaysLeft"].Value;
            }
            set
            {
                this.Attributes["LocationDaysLeft"].Value = value;
            }
        }
        public Int32 LocationDaysUsed
        {
            get
            {
                return (Int32)this.Attributes["LocationDaysUsed"].Value;
            }
            set
            {
                this.Attributes["LocationDaysUsed"].Value = value;
            }
        }
        /// <summary>
        /// A direct unbox to the enum, so a null value throws, and no check confirms that the value
        /// is a named member.
        /// </summary>
        public AoVehicleLocationEnum VehicleLocation
        {
            get
            {
                return (AoVehicleLocationEnum)this.Attributes["VehicleLocation"].Value;
            }
            set
            {
                this.Attributes["VehicleLocation"].Value = value;
            }
        }
        public DateTime WithdrawnDate
        {
            get
            {
                return (DateTime)this.Attributes["WithdrawnDate"].Value;
            }
            set
            {
                this.Attributes["WithdrawnDate"].Value = value;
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
        /// BsCompany and LotCompany share the AeeBusRole type and are told apart only by key, so
        /// swapping the key strings would silently swap the two companies.
        /// </summary>
        public AeeBusRole BsCompany
        {
            get
            {
                return (AeeBusRole)this.Associated["BsCompany"].AsObject;
            }
            set
            {
                this.Associated["BsCompany"].AsList.Replace(value);
            }
        }
        /// <summary>
        /// Follows the same getter and setter pattern as BsCompany: a cast of AsObject that throws
        /// on another type, and a list replace on write.
        /// </summary>
        public AeeBusRole LotCompany
        {
            get
            {
                return (AeeBusRole)this.Associated["LotCompany"].AsObject;
            }
            set
            {
                this.Associated["LotCompany"].AsList.Replace(value);
            }
        }
        #endregion
    #region Public members
        /// <summary>
        /// Three keys for the three associations, each of which must equal the literal its property
        /// uses.
        /// </summary>
        public static class Association
    {
            public const String AoAssessment = "AoAssessment";
            public const String BsCompany = "BsCompany";
            public const String LotCompany = "LotCompany";
    }
        /// <summary>
        /// Eight keys matching InitialiseAttributes. A renamed entry must change in all three
        /// places: the registration, the property and the constant.
        /// </summary>
        public static class Attribute
    {
            public const String EntryDate = "EntryDate";
            public const String LastNotifDate = "LastNotifDate";
            public const String LocationCode = "LocationCode";
            public const String LocationDaysAllowed = "LocationDaysAllowed";
            public const String LocationDaysLeft = "LocationDaysLeft";
            public const String LocationDaysUsed = "LocationDaysUsed";
            public const String VehicleLocation = "VehicleLocation";
            public const String WithdrawnDate = "WithdrawnDate";
    }
        #endregion
    }
}

/*
 * Defines a persistent labour-key record linked to a damage estimate, holding numeric codes, short
 * text fields, a repair method, an optional work-unit amount and a relative flag. The constructor
 * registers every attribute with its type and size limit, then builds the IsNull helper over the
 * filled Attributes collection. Each property reads or writes its value in that collection by
 * name. Value-typed getters unbox the stored object, so what they return, or whether they throw,
 * depends on what was last stored under that name.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Validation;
using Garvidor.Common.BaseContracts.Persistence;
using Garvidor.Common.BaseContracts.Validation;
using Garvidor.Common.BaseContracts.UserSessions;


using Garvidor.Common.BaseEntities.CustomAttributes;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID","RELAKY", "DSL_NET")]
    [Versioned]
    [AssociationAttribute("RepairLabourKeys", "DamageEstimate", 1, AggregationType.Association, false)]
    public class RepairLabourKeys : DocumentEntity
    {
        #region class RepairLabourKeysIsNull
        /// <summary>
        /// Set once in the constructor and exposed read-only through IsNull.
        /// </summary>
        private RepairLabourKeysIsNull m_IsNull = null;

        public RepairLabourKeysIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion // class RepairLabourKeysIsNull

        private void InitialiseAttributes()
        {
            // Value-typed attributes pass 0 as the second argument, while strings pass their size
            // limit, for example 2 for LabourKey and 50 for LabourDescription.
            AddAttributeInfo("GuideNumber", 0, typeof(System.Int32));
            AddAttributeInfo("LabourClassification", 0, typeof(System.Int32));
            AddAttributeInfo("LabourDescription", 50, typeof(System.String));
            AddAttributeInfo("LabourKey", 2, typeof(System.String));
            AddAttributeInfo("LabourPositionNumber", 50, typeof(System.String));
            AddAttributeInfo("LabourType", 20, typeof(System.String));
            AddAttributeInfo("ProcessIdentifier", 50, typeof(System.String));
            AddAttributeInfo("RepairMethod", 0, typeof(RepairMethodEnum));
            // Registered as Double? rather than Double so the work-unit amount can be absent; the
            // WorksUnits property shows how a null round-trips.
            AddAttributeInfo("WorksUnits", 0, typeof(System.Double?));
            AddAttributeInfo("WorksUnitsRelative", 0, typeof(System.Boolean));
        }
        
        public RepairLabourKeys() : base() 
        {
            InitialiseAttributes();
            m_IsNull = new RepairLabourKeysIsNull(Attributes);
        }

        #region Attribute and association access
        public System.Int32 GuideNumber
        {
            // Unboxing to Int32 throws if the stored value is null or a box of another type, so
            // GuideNumber must hold an int before it is read; the setter boxes the int it is
            // given.
            get { return (System.Int32)Attributes["GuideNumber"].Value; }
            set { Attributes["GuideNumber"].Value = value as object; }
        }
        public System.Int32 LabourClassification
        {
            get { return (System.Int32)Attributes["LabourClassification"].Value; }
            set { Attributes["LabourClassification"].Value = value as object; }
        }
        public System.String LabourDescription
        {
            get { return Attributes["LabourDescription"].Value as System.String; }
            set { Attributes["LabourDescription"].Value = value as object; }
        }
        public System.String LabourKey
        {
            get { return Attributes["LabourKey"].Value as System.String; }
            set { Attributes["LabourKey"].Value = value as object; }
        }
        public System.String LabourPositionNumber
        {
            get { return Attributes["LabourPositionNumber"].Value as System.String; }
            set { Attributes["LabourPositionNumber"].Value = value as object; }
        }
        public System.String LabourType
        {
            get { return Attributes["LabourType"].Value as System.String; }
            set { Attributes["LabourType"].Value = value as object; }
        }
        public System.String ProcessIdentifier
        {
            get { return Attributes["ProcessIdentifier"].Value as System.String; }
            set { Attributes["ProcessIdentifier"].Value = value as object; }
        }
        public RepairMethodEnum RepairMethod
        {
            // The cast unboxes the stored object; a RepairMethodEnum member set through this
            // property reads back as the same member.
            get { return (RepairMethodEnum)Attributes["RepairMethod"].Value; }
            set { Attributes["RepairMethod"].Value = value as object; }
        }
        public System.Double? WorksUnits
        {
            // Nullable unboxing: setting null stores a null reference and reading returns null,
            // while setting 1.5 stores a boxed double that reads back as 1.5.
            get { return (System.Double?)Attributes["WorksUnits"].Value; }
            set { Attributes["WorksUnits"].Value = value as object; }
        }
        public System.Boolean WorksUnitsRelative
        {
            // As with the other value-typed getters, this throws if the stored value is null or
            // not a Boolean.
            get { return (System.Boolean)Attributes["WorksUnitsRelative"].Value; }
            set { Attributes["WorksUnitsRelative"].Value = value as object; }
        }
        #endregion // Attribute and association access

        #region Constants
        /// <summary>
        /// Each constant equals the key used in InitialiseAttributes and in the matching property,
        /// so all three must change together.
        /// </summary>
        public static class Attribute
        {
            public const string GuideNumber = "GuideNumber";
            public const string LabourClassification = "LabourClassification";
            public const string LabourDescription = "LabourDescription";
            public const string LabourKey = "LabourKey";
            public const string LabourPositionNumber = "LabourPositionNumber";
            public const string LabourType = "LabourType";
            public const string ProcessIdentifier = "ProcessIdentifier";
            public const string RepairMethod = "RepairMethod";
            public const string WorksUnits = "WorksUnits";
            public const string WorksUnitsRelative = "WorksUnitsRelative";
        }
        #endregion // Constants
    }
}

/*
 * Holds one vehicle version as a persisted document entity with three string attributes and two
 * lists, equipment and references. The constructor registers the attributes in the inherited
 * Attributes table and then builds the AmVersionIsNull helper over that table. Every property
 * afterwards reads or writes through Attributes or the inherited Associated map, keyed by the name
 * constants declared in the class.
 */
using System;
using BE = Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    #region Version

    /// <summary>
    /// The first two associations take their names from the Association constants, and the list
    /// properties below use the same constants as keys, so a rename must change both places
    /// together.
    /// </summary>
    [Serializable]
    [BE::PersistenceInfo("OBID", "MNFACT", "NORRORIO_NET")]
    [BE::AssociationAttribute(AmVersion.Association.AmEquipment, AmVersion.Association.AmEquipment, 0, BE::AggregationType.Composition, true)]
    [BE::AssociationAttribute(AmVersion.Association.AmReference, AmVersion.Association.AmReference, 0, BE::AggregationType.Composition, true)]
    [BE::AssociationAttribute("AmVersion", "AmModel", 1, BE::AggregationType.Composition, false)]
    public class AmVersion : BE::DocumentEntity
    {
        #region Attribute and Association Name Constants

        public static class Association
        {
            public const string AmEquipment = "AmEquipment";
            public const string AmReference = "AmReference";
        }

        public static class Attribute
        {
            public const string Country = "Country";
            public const string Description = "Description";
            public const string VersionCode = "VersionCode";
        }

        #endregion

        #region IsNull

        private AmVersionIsNull m_IsNull;

        public AmVersionIsNull IsNull
        {
            get { return m_IsNull; }
        }

        #endregion

        #region Constructors

        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.Country, 2, typeof(System.String));
            AddAttributeInfo(Attribute.Description, 18, typeof(System.String));
            AddAttributeInfo(Attribute.VersionCode, 2, typeof(System.String));
        }

        /// <summary>
        /// Registration comes first because the helper and the properties look every attribute up
        /// by name and expect it to be in Attributes already.
        /// </summary>
        public AmVersion()
        {
            InitialiseAttributes();
            m_IsNull = new AmVersionIsNull(Attributes);
        }

        #endregion

        #region Attribute Properties

        /// <summary>
        /// The as cast yields null both when the attribute is unset and when it holds something
        /// other than a string, so callers get null rather than an exception.
        /// </summary>
        public System.String Country
        {
            get { return Attributes[Attribute.Country].Value as System.String; }
            set { Attributes[Attribute.Country].Value = value; }
        }
        public System.String Description
        {
            get { return Attributes[Attribute.Description].Value as System.String; }
            set { Attributes[Attribute.Description].Value = value; }
        }
        public System.String VersionCode
        {
            get { return Attributes[Attribute.VersionCode].Value as System.String; }
            set { Attributes[Attribute.VersionCode].Value = value; }
        }

        #endregion

        #region Association Properties

        /// <summary>
        /// The cast throws InvalidCastException if the association's list is not an EntityList of
        /// AmEquipment.
        /// </summary>
        public BE::EntityList<AmEquipment> AmEquipment
        {
            get { return (BE::EntityList<AmEquipment>)(Associated[Association.AmEquipment].AsList); }
        }
        public BE::EntityList<AmReference> AmReference
        {
            get { return (BE::EntityList<AmReference>)(Associated[Association.AmReference].AsList); }
        }

        
        #endregion
    }

    #endregion
}

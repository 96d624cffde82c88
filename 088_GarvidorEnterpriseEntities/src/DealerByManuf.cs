/*
 * Links a dealer to a manufacturer and an insurer and carries a client code, following the same
 * pattern as the body shop entity but with its own persistence info and a role named Dealer. The
 * constructor registers ClientCode before creating the DealerByManufIsNull helper over the same
 * Attributes table. The associations are reached by name through the inherited Associated map.
 */
using System;
using BE = Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Dealer and Insurer share the AeeBusRole type, so the association name constants alone keep
    /// the two roles separate, both here and in the property getters and setters.
    /// </summary>
    [Serializable]
    [BE::PersistenceInfo("OBID", "DEAMAN", "RATESMGMT")]
    [BE::AssociationAttribute(DealerByManuf.Association.Manufacturer, "MANUFACTURER_AX", 1, BE::AggregationType.Composition, true)]
    [BE::AssociationAttribute(DealerByManuf.Association.Dealer, "AeeBusRole", 1, BE::AggregationType.Composition, true)]
    [BE::AssociationAttribute(DealerByManuf.Association.Insurer, "AeeBusRole", 1, BE::AggregationType.Composition, true)]
    public class DealerByManuf : BE::DocumentEntity
    {
        #region Constants (Association and Attribute Names)

        public static class Association
        {
            public const string Manufacturer = "Manufacturer";
            public const string Dealer = "Dealer";
            public const string Insurer = "Insurer";
        }

        public static class Attribute
        {
            public const string ClientCode = "ClientCode";
        }

        #endregion

        #region IsNull

        private DealerByManufIsNull m_IsNull;

        public DealerByManufIsNull IsNull
        {
            get { return m_IsNull; }
        }

        #endregion

        #region Constructors

        // Call InialiseAttributes as well if you add Association attributes here!!
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.ClientCode, 50, typeof(System.String));
        }

        /// <summary>
        /// Keep this order: the IsNull helper reads ClientCode from Attributes by name, so the
        /// attribute has to be registered first.
        /// </summary>
        public DealerByManuf()
        {
            InitialiseAttributes();
            m_IsNull = new DealerByManufIsNull(Attributes);
        }

        #endregion

        #region Attribute Properties

        public System.String ClientCode
        {
            get { return Attributes[Attribute.ClientCode].Value as System.String; }
            set { Attributes[Attribute.ClientCode].Value = value; }
        }
        #endregion

        #region Associations
        public MANUFACTURER_AX Manufacturer
        {
            get { return (MANUFACTURER_AX)Associated[Association.Manufacturer].AsObject; }
            set { Associated[Association.Manufacturer].AsList.Replace(value); }
        }

        /// <summary>
        /// Reading casts the associated object to AeeBusRole and throws InvalidCastException on any
        /// other type; writing calls Replace on the association's list.
        /// </summary>
        public AeeBusRole Dealer
        {
            get { return (AeeBusRole)Associated[Association.Dealer].AsObject; }
            set { Associated[Association.Dealer].AsList.Replace(value); }
        }

        public AeeBusRole Insurer
        {
            get { return (AeeBusRole)Associated[Association.Insurer].AsObject; }
            set { Associated[Association.Insurer].AsList.Replace(value); }
        }
        #endregion
    
    }
}

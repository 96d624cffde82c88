/*
 * Links a body shop to a manufacturer and an insurer and carries a client code string. The
 * constructor registers ClientCode in the inherited Attributes table before building the
 * BodyShopByManufIsNull helper over it. Each association is reached by name through the inherited
 * Associated map: reads return a single object, and writes replace the contents of the
 * association's list.
 */
using System;
using BE = Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// BodyShop and Insurer both point at the AeeBusRole type, so only their association names tell
    /// them apart; swapping the constants would swap the two roles.
    /// </summary>
    [Serializable]
    [BE::PersistenceInfo("OBID", "BOSMAN", "RATESMGMT")]
    [BE::AssociationAttribute(BodyShopByManuf.Association.Manufacturer, "MANUFACTURER_AX", 1, BE::AggregationType.Composition, true)]
    [BE::AssociationAttribute(BodyShopByManuf.Association.BodyShop, "AeeBusRole", 1, BE::AggregationType.Composition, true)]
    [BE::AssociationAttribute(BodyShopByManuf.Association.Insurer, "AeeBusRole", 1, BE::AggregationType.Composition, true)]
    public class BodyShopByManuf : BE::DocumentEntity
    {
        #region Constants (Association and Attribute Names)

        public static class Association
        {
            public const string Manufacturer = "Manufacturer";
            public const string BodyShop = "BodyShop";
            public const string Insurer = "Insurer";            
        }

        public static class Attribute
        {
            public const string ClientCode = "ClientCode";            
        }

        #endregion

        #region IsNull

        private BodyShopByManufIsNull m_IsNull;

        public BodyShopByManufIsNull IsNull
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

        public BodyShopByManuf()
        {
            InitialiseAttributes();
            m_IsNull = new BodyShopByManufIsNull(Attributes);
        }

        #endregion

        #region Attribute Properties

        /// <summary>
        /// Returns null when ClientCode is unset or when the stored value is not a string.
        /// </summary>
        public System.String ClientCode
        {
            get { return Attributes[Attribute.ClientCode].Value as System.String; }
            set { Attributes[Attribute.ClientCode].Value = value; }
        }
        #endregion

        #region Associations
        /// <summary>
        /// The getter casts the association's single object and throws InvalidCastException on any
        /// other type. The setter does not assign directly; it passes the value to Replace on the
        /// association's list.
        /// </summary>
        public MANUFACTURER_AX Manufacturer
        {
            get { return (MANUFACTURER_AX)Associated[Association.Manufacturer].AsObject; }
            set { Associated[Association.Manufacturer].AsList.Replace(value); }
        }

        public AeeBusRole BodyShop
        {
            get { return (AeeBusRole)Associated[Association.BodyShop].AsObject; }
            set { Associated[Association.BodyShop].AsList.Replace(value); }
        }

        public AeeBusRole Insurer
        {
            get { return (AeeBusRole)Associated[Association.Insurer].AsObject; }
            set { Associated[Association.Insurer].AsList.Replace(value); }
        }
        #endregion
    }
}

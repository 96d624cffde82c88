/*
 * Links three entities, a BMSManufacturer, a Manuf_Lkp row and an AeeBusRole, and adds a change
 * date, a deletion flag and a vehicle type. Plain values go through the Attributes collection as
 * in the other entities. The three links go through the base class's Associated collection, read
 * with AsObject and written through AsList.Replace. The nested Association and Attribute classes
 * hold the names for each collection, and each association name must match both its class-level
 * declaration and its property lookup.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// Each Association declaration names the link, then the target type, then further arguments;
    /// Manuf, PKey and Company here are the same keys the properties below pass to Associated. The
    /// PKey link is mirrored by an association of the same name declared on Manuf_Lkp.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "MANCOM", "LEGACY_NET")]
    
    
    
    [Association("Manuf", "BMSManufacturer", 1, AggregationType.Aggregation, true)]
    
    [Association("PKey", "Manuf_Lkp", 1, AggregationType.Aggregation, true)]
    
    [Association("Company", "AeeBusRole", 1, AggregationType.Aggregation, true)]

    public class Manuf_Company : Garvidor.Common.BaseEntities.DocumentEntity
    {
        private Manuf_CompanyIsNull m_IsNull;
        public Manuf_CompanyIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        #region Private Methods
        private void InitialiseAttributes()
        {
            AddAttributeInfo("DateChanged", 0, typeof(System.DateTime));
            // IsDeleted is an ordinary boolean attribute; nothing in this class filters or hides
            // the entity when it is true, so callers that skip deleted rows must test it
            // themselves.
            AddAttributeInfo("IsDeleted", 0, typeof(System.Boolean));
            AddAttributeInfo("VehicleType", 0, typeof(VehicleTypeEnum));
        }
        #endregion

        #region Public constructor - used to create a new instance
        public Manuf_Company()
        {
            InitialiseAttributes();
            m_IsNull = new Manuf_CompanyIsNull(Attributes);
        }
        #endregion

    #region Public Properties
                            /// <summary>DateChanged</summary>
                            public System.DateTime DateChanged
                            {
                                get
                                {
                                    // DateTime is a value type, so this unboxing cast throws on a
                                    // null entry instead of substituting DateTime.MinValue or any
                                    // other default date.
                                    return (System.DateTime)Attributes["DateChanged"].Value;
                                }
                                set
                                {
                                    Attributes["DateChanged"].Value = value;
                                }
                            }

                            /// <summary>IsDeleted</summary>
                            public System.Boolean IsDeleted
                            {
                                get
                                {
                                    return (System.Boolean)Attributes["IsDeleted"].Value;
                                }
                                set
                                {
                                    Attributes["IsDeleted"].Value = value;
                                }
                            }

                            /// <summary>VehicleType</summary>
                            public VehicleTypeEnum VehicleType
                            {
                                get
                                {
                                    // VehicleType here is a VehicleTypeEnum, a different type from
                                    // the LookupVehicleTypeEnum used by Manufacturer, and the
                                    // entry must hold this exact enum for the cast to succeed.
                                    return (VehicleTypeEnum)Attributes["VehicleType"].Value;
                                }
                                set
                                {
                                    Attributes["VehicleType"].Value = value;
                                }
                            }

                            /// <summary>
                            /// Association to one 'BMSManufacturer'.
                            /// Cascaded navigation aggregation
                            /// </summary>
                            public Garvidor.Enterprise.Entities.BMSManufacturer Manuf
                            {
                                get
                                {
                                    // A direct reference cast: an empty link comes back as null,
                                    // but an object of another type in the entry throws
                                    // InvalidCastException.
                                    return (Garvidor.Enterprise.Entities.BMSManufacturer)Associated["Manuf"].AsObject;
                                }
                                set
                                {
                                                // Writes through the list view of the association,
                                                // while the getter reads its single-object view, so
                                                // a round trip touches both views of the same
                                                // Associated entry; the value is upcast to
                                                // DocumentEntity to fit the list.
                                                Associated["Manuf"].AsList.Replace((Garvidor.Common.BaseEntities.DocumentEntity)value);
                                }
                            }

                            /// <summary>
                            /// Association to one 'Manuf_Lkp'.
                            /// Cascaded navigation aggregation
                            /// </summary>
                            public Garvidor.Enterprise.Entities.Manuf_Lkp PKey
                            {
                                get
                                {
                                    return (Garvidor.Enterprise.Entities.Manuf_Lkp)Associated["PKey"].AsObject;
                                }
                                set
                                {
                                                Associated["PKey"].AsList.Replace((Garvidor.Common.BaseEntities.DocumentEntity)value);
                                }
                            }

                            /// <summary>
                            /// Association to one 'AeeBusRole'.
                            /// Cascaded navigation aggregation
                            /// </summary>
                            public Garvidor.Enterprise.Entities.AeeBusRole Company
                            {
                                get
                                {
                                    // The link named Company is typed as AeeBusRole; the property
                                    // name and its target type differ, so look up AeeBusRole, not
                                    // a company type, when following it.
                                    return (Garvidor.Enterprise.Entities.AeeBusRole)Associated["Company"].AsObject;
                                }
                                set
                                {
                                                Associated["Company"].AsList.Replace((Garvidor.Common.BaseEntities.DocumentEntity)value);
                                }
                            }
        #endregion

        #region Public Static Classes

        /// <summary>
        /// Kept separate from Attribute because these names index Associated, not Attributes; using
        /// an Association constant with Attributes, or the reverse, looks in the wrong collection.
        /// </summary>
        public static class Association
        {
                             public const string Manuf = "Manuf";
                             public const string PKey = "PKey";
                             public const string Company = "Company";
        }
        #endregion
        #region Public Static Classes

        public static class Attribute
        {
                            public const string DateChanged = "DateChanged";
                            public const string IsDeleted = "IsDeleted";
                            public const string VehicleType = "VehicleType";
        }
        #endregion
    }
}

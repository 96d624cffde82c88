/*
 * Stores a manufacturer's code, description and ZendarexPartId as strings, and declares three
 * associations to rate entities: RateDetails, InsurerRepairerRate and PresetRate. The constructor
 * registers the three attributes before building the IsNull helper, and the properties read their
 * entries with as-casts, so unset values return null. No property here navigates the associations.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// Two of these declarations use the same link name, Manufacturer, for different target types,
    /// and the third uses MANUFACTURER_AX; all three pass 0 where the single links on other
    /// entities pass 1.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "MNFATX", "ADMIN_NET")]
    
    
    
    [Association("Manufacturer", "RateDetails", 0, AggregationType.Aggregation, false)]
    
    [Association("MANUFACTURER_AX", "InsurerRepairerRate", 0, AggregationType.Aggregation, false)]
    
    [Association("Manufacturer", "PresetRate", 0, AggregationType.Aggregation, false)]

    public class MANUFACTURER_AX : Garvidor.Common.BaseEntities.DocumentEntity
    {
        private MANUFACTURER_AXIsNull m_IsNull;
        public MANUFACTURER_AXIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        #region Private Methods
        private void InitialiseAttributes()
        {
            // ZendarexPartId is held as a string, so part identifiers are compared character by
            // character, not numerically.
            AddAttributeInfo("ZendarexPartId", 8, typeof(System.String));
            AddAttributeInfo("Code", 2, typeof(System.String));
            AddAttributeInfo("Description", 50, typeof(System.String));
        }
        #endregion

        #region Public constructor - used to create a new instance
        public MANUFACTURER_AX()
        {
            InitialiseAttributes();
            m_IsNull = new MANUFACTURER_AXIsNull(Attributes);
        }
        #endregion

    #region Public Properties
                            /// <summary>ZendarexPartId</summary>
                            public System.String ZendarexPartId
                            {
                                get
                                {
                                    return Attributes["ZendarexPartId"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["ZendarexPartId"].Value = value;
                                }
                            }

                            /// <summary>Code</summary>
                            public System.String Code
                            {
                                get
                                {
                                    return Attributes["Code"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["Code"].Value = value;
                                }
                            }

                            /// <summary>Description</summary>
                            public System.String Description
                            {
                                get
                                {
                                    return Attributes["Description"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["Description"].Value = value;
                                }
                            }
        #endregion

        #region Public Static Classes

        /// <summary>
        /// Constants for the attribute names only; the association names declared on the class have
        /// no constants here.
        /// </summary>
        public static class Attribute
        {
                            public const string ZendarexPartId = "ZendarexPartId";
                            public const string Code = "Code";
                            public const string Description = "Description";
        }
        #endregion
    }
}

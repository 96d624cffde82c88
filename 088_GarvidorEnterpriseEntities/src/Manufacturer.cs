/*
 * An editorial manufacturer entry holding a code, a text description, an integer ManufPKey and a
 * vehicle type from LookupVehicleTypeEnum. As with the other entities, the constructor registers
 * the four attributes before creating the IsNull helper, and the properties reach their entries by
 * name. The two strings read as null when unset, while ManufPKey and VehicleType unbox and throw
 * if their entries are null.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    [Serializable]
    [PersistenceInfo("OBID", "MSMANU", "Editorial")]
    
    public class Manufacturer : Garvidor.Common.BaseEntities.DocumentEntity
    {
        private ManufacturerIsNull m_IsNull;
        public ManufacturerIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        #region Private Methods
        private void InitialiseAttributes()
        {
            AddAttributeInfo("Code", 2, typeof(System.String));
            // ManufPKey is a plain integer attribute; no association is declared, so this class
            // never resolves it to another entity.
            AddAttributeInfo("ManufPKey", 0, typeof(System.Int32));
            AddAttributeInfo("Text", 255, typeof(System.String));
            // Registered with LookupVehicleTypeEnum, a different enum type from the
            // VehicleTypeEnum used by Manuf_Company, so moving a value between the two needs an
            // explicit cast.
            AddAttributeInfo("VehicleType", 0, typeof(LookupVehicleTypeEnum));
        }
        #endregion

        #region Public constructor - used to create a new instance
        public Manufacturer()
        {
            InitialiseAttributes();
            m_IsNull = new ManufacturerIsNull(Attributes);
        }
        #endregion

    #region Public Properties
                            /// <summary>Code</summary>
                            public System.String Code
                            {
                                get
                                {
                                    return Attributes["Code"].Value as System.String;
                                }
                                // The setter passes any string through without checking its length
                                // against the 2 used at registration.
                                set
                                {
                                    Attributes["Code"].Value = value;
                                }
                            }

                            /// <summary>ManufPKey</summary>
                            public System.Int32 ManufPKey
                            {
                                get
                                {
                                    return (System.Int32)Attributes["ManufPKey"].Value;
                                }
                                set
                                {
                                    Attributes["ManufPKey"].Value = value;
                                }
                            }

                            /// <summary>Text</summary>
                            public System.String Text
                            {
                                get
                                {
                                    return Attributes["Text"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["Text"].Value = value;
                                }
                            }

                            /// <summary>VehicleType</summary>
                            public LookupVehicleTypeEnum VehicleType
                            {
                                get
                                {
                                    return (LookupVehicleTypeEnum)Attributes["VehicleType"].Value;
                                }
                                set
                                {
                                    Attributes["VehicleType"].Value = value;
                                }
                            }
        #endregion

        #region Public Static Classes

        public static class Attribute
        {
                            public const string Code = "Code";
                            public const string ManufPKey = "ManufPKey";
                            public const string Text = "Text";
                            public const string VehicleType = "VehicleType";
        }
        #endregion
    }
}

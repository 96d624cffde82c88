/*
 * Records a manufacturer name together with two integer identifiers, MfrID and MfrGroupId. The
 * constructor registers the three attributes and then builds the IsNull helper. The name reads
 * through an as-cast and returns null when unset, while the two integers unbox and throw if their
 * entries are null.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// Its persistence metadata has two arguments where most of these entities have three, and it
    /// declares no associations, so MfrGroupId is not resolved to any group entity here.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "ATMFIN")]
    
    public class ManufacturerInfo : Garvidor.Common.BaseEntities.DocumentEntity
    {
        private ManufacturerInfoIsNull m_IsNull;
        public ManufacturerInfoIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        #region Private Methods
        private void InitialiseAttributes()
        {
            // The attribute named Manufacturer is a plain string, not a link to the Manufacturer
            // entity, even though the two share a name.
            AddAttributeInfo("Manufacturer", 20, typeof(System.String));
            AddAttributeInfo("MfrGroupId", 0, typeof(System.Int32));
            AddAttributeInfo("MfrID", 0, typeof(System.Int32));
        }
        #endregion

        #region Public constructor - used to create a new instance
        public ManufacturerInfo()
        {
            InitialiseAttributes();
            m_IsNull = new ManufacturerInfoIsNull(Attributes);
        }
        #endregion

    #region Public Properties
                            /// <summary>Manufacturer</summary>
                            public System.String Manufacturer
                            {
                                get
                                {
                                    return Attributes["Manufacturer"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["Manufacturer"].Value = value;
                                }
                            }

                            /// <summary>MfrGroupId</summary>
                            public System.Int32 MfrGroupId
                            {
                                get
                                {
                                    // If this entry holds a boxed long or decimal rather than an
                                    // Int32, the unboxing cast throws InvalidCastException; the
                                    // same holds for MfrID.
                                    return (System.Int32)Attributes["MfrGroupId"].Value;
                                }
                                set
                                {
                                    Attributes["MfrGroupId"].Value = value;
                                }
                            }

                            /// <summary>MfrID</summary>
                            public System.Int32 MfrID
                            {
                                get
                                {
                                    return (System.Int32)Attributes["MfrID"].Value;
                                }
                                set
                                {
                                    Attributes["MfrID"].Value = value;
                                }
                            }
        #endregion

        #region Public Static Classes

        public static class Attribute
        {
                            public const string Manufacturer = "Manufacturer";
                            public const string MfrGroupId = "MfrGroupId";
                            public const string MfrID = "MfrID";
        }
        #endregion
    }
}

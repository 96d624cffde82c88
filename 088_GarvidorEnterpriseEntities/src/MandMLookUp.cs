/*
 * A two-column editorial lookup entity that pairs an AXZACode with a MandMCode, both held as
 * strings. The constructor registers the two attributes and then builds the IsNull helper over
 * them. The properties read and write those entries by name, and the nested Attribute class holds
 * the same names as constants.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// This class declares no association and is not marked Versioned; its persistence metadata
    /// carries a third argument, Editorial.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "MMLOOK", "Editorial")]
    
    public class MandMLookUp : Garvidor.Common.BaseEntities.DocumentEntity
    {
        private MandMLookUpIsNull m_IsNull;
        public MandMLookUpIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        #region Private Methods
        private void InitialiseAttributes()
        {
            AddAttributeInfo("AXZACode", 10, typeof(System.String));
            AddAttributeInfo("MandMCode", 10, typeof(System.String));
        }
        #endregion

        #region Public constructor - used to create a new instance
        public MandMLookUp()
        {
            InitialiseAttributes();
            m_IsNull = new MandMLookUpIsNull(Attributes);
        }
        #endregion

    #region Public Properties
                            /// <summary>AXZACode</summary>
                            public System.String AXZACode
                            {
                                get
                                {
                                    // Both getters use an as-cast, so an unset code reads as null
                                    // and never throws; any lookup on a null code has to be
                                    // handled by the caller.
                                    return Attributes["AXZACode"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["AXZACode"].Value = value;
                                }
                            }

                            /// <summary>MandMCode</summary>
                            public System.String MandMCode
                            {
                                get
                                {
                                    return Attributes["MandMCode"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["MandMCode"].Value = value;
                                }
                            }

        #endregion
        #region Public Static Classes

        public static class Attribute
        {
                            public const string AXZACode = "AXZACode";
                            public const string MandMCode = "MandMCode";
        }
        #endregion
    }
}

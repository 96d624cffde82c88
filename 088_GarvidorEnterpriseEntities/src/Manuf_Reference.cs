/*
 * Holds a manufacturer reference row entirely as strings: an internal code, a manufacturer code, a
 * description, a paint method and three rates. The constructor registers the seven attributes and
 * then builds the IsNull helper. Every property is read with an as-cast, so no getter here throws
 * on a null or mistyped entry; it returns null instead. The rates stay as text, so any arithmetic
 * on them needs the caller to parse them first.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// Declares no associations, so this entity has no navigation to any other entity from within
    /// this class.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "MANREF", "LEGACY_NET")]
    
    public class Manuf_Reference : Garvidor.Common.BaseEntities.DocumentEntity
    {
        private Manuf_ReferenceIsNull m_IsNull;
        public Manuf_ReferenceIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        #region Private Methods
        /// <summary>
        /// Every attribute here is a string and every one passes a nonzero integer, unlike the
        /// entities that mix value types and pass 0 for them.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo("InternalCode", 3, typeof(System.String));
            AddAttributeInfo("ManufCode", 3, typeof(System.String));
            AddAttributeInfo("ManufDesc", 100, typeof(System.String));
            // PntMeth is a string, not a number, so comparing it with the Int32 PaintMethod of
            // Manuf_Lkp means converting one side; the text "2" and the integer 2 are not equal as
            // stored.
            AddAttributeInfo("PntMeth", 1, typeof(System.String));
            // The three rates are text, so "10.50" and "10.5" are different values here, and
            // sorting them compares characters rather than amounts; parse them before any
            // calculation.
            AddAttributeInfo("Y1Rate", 8, typeof(System.String));
            AddAttributeInfo("Y2Rate", 8, typeof(System.String));
            AddAttributeInfo("Y4Rate", 8, typeof(System.String));
        }
        #endregion

        #region Public constructor - used to create a new instance
        public Manuf_Reference()
        {
            InitialiseAttributes();
            m_IsNull = new Manuf_ReferenceIsNull(Attributes);
        }
        #endregion

    #region Public Properties
                            /// <summary>InternalCode</summary>
                            public System.String InternalCode
                            {
                                get
                                {
                                    // As-cast getter: an unset InternalCode reads as null rather
                                    // than throwing, the same for every property in this class.
                                    return Attributes["InternalCode"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["InternalCode"].Value = value;
                                }
                            }

                            /// <summary>ManufCode</summary>
                            public System.String ManufCode
                            {
                                get
                                {
                                    return Attributes["ManufCode"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["ManufCode"].Value = value;
                                }
                            }

                            /// <summary>ManufDesc</summary>
                            public System.String ManufDesc
                            {
                                get
                                {
                                    return Attributes["ManufDesc"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["ManufDesc"].Value = value;
                                }
                            }

                            /// <summary>PntMeth</summary>
                            public System.String PntMeth
                            {
                                get
                                {
                                    return Attributes["PntMeth"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["PntMeth"].Value = value;
                                }
                            }

                            /// <summary>Y1Rate</summary>
                            public System.String Y1Rate
                            {
                                get
                                {
                                    return Attributes["Y1Rate"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["Y1Rate"].Value = value;
                                }
                            }

                            /// <summary>Y2Rate</summary>
                            public System.String Y2Rate
                            {
                                get
                                {
                                    return Attributes["Y2Rate"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["Y2Rate"].Value = value;
                                }
                            }

                            /// <summary>Y4Rate</summary>
                            public System.String Y4Rate
                            {
                                get
                                {
                                    return Attributes["Y4Rate"].Value as System.String;
                                }
                                set
                                {
                                    // Accepts any string, including one that is not a number;
                                    // nothing in this class checks that the text is a valid rate.
                                    Attributes["Y4Rate"].Value = value;
                                }
                            }
        #endregion

        #region Public Static Classes

        /// <summary>
        /// Seven constants that match the seven registrations one for one.
        /// </summary>
        public static class Attribute
        {
                            public const string InternalCode = "InternalCode";
                            public const string ManufCode = "ManufCode";
                            public const string ManufDesc = "ManufDesc";
                            public const string PntMeth = "PntMeth";
                            public const string Y1Rate = "Y1Rate";
                            public const string Y2Rate = "Y2Rate";
                            public const string Y4Rate = "Y4Rate";
        }
        #endregion
    }
}

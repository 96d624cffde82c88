/*
 * Describes one manufacturer lookup row: a short code and name, integer box codes, a paint method,
 * parent and type numbers, a date stamp, a lock flag and an integer PKey. All twelve values sit in
 * the Attributes collection, registered by the constructor before the IsNull helper is created,
 * and the typed properties reach them by name. The class also declares an association back to
 * Manuf_Company under the name PKey, but offers no property to navigate it.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// The PKey association here pairs with the PKey association declared on Manuf_Company, which
    /// points at this type; the two declarations differ only in their final boolean argument.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "MANLKP", "LEGACY_NET")]
    
    
    
    
    
    
    
    [Association("PKey", "Manuf_Company", 1, AggregationType.Aggregation, false)]

    public class Manuf_Lkp : Garvidor.Common.BaseEntities.DocumentEntity
    {
        private Manuf_LkpIsNull m_IsNull;
        public Manuf_LkpIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        #region Private Methods
        /// <summary>
        /// Ten of the twelve registrations are value types (Int32, DateTime and Boolean) and pass 0
        /// as the integer argument; only ManufCode and ManufName pass a nonzero one.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo("BoxCodeY1", 0, typeof(System.Int32));
            AddAttributeInfo("BoxCodeY2", 0, typeof(System.Int32));
            AddAttributeInfo("BoxCodeY4", 0, typeof(System.Int32));
            AddAttributeInfo("DateStamp", 0, typeof(System.DateTime));
            AddAttributeInfo("Developer", 0, typeof(System.Int32));
            AddAttributeInfo("ILock", 0, typeof(System.Boolean));
            // ManufCode is registered with 2 here, whereas Manuf_Reference registers its ManufCode
            // with 3, so the two codes are not declared alike even though they share a name.
            AddAttributeInfo("ManufCode", 2, typeof(System.String));
            AddAttributeInfo("ManufName", 20, typeof(System.String));
            AddAttributeInfo("PaintMethod", 0, typeof(System.Int32));
            AddAttributeInfo("Parent", 0, typeof(System.Int32));
            // The PKey attribute and the PKey association share one name but live in different
            // collections, Attributes and Associated, so they do not collide; the PKey property
            // reads only the integer attribute.
            AddAttributeInfo("PKey", 0, typeof(System.Int32));
            AddAttributeInfo("Type", 0, typeof(System.Int32));
        }
        #endregion

        #region Public constructor - used to create a new instance
        public Manuf_Lkp()
        {
            InitialiseAttributes();
            m_IsNull = new Manuf_LkpIsNull(Attributes);
        }
        #endregion

    #region Public Properties
                            /// <summary>BoxCodeY1</summary>
                            public System.Int32 BoxCodeY1
                            {
                                get
                                {
                                    // All the integer getters here unbox straight to Int32: a null
                                    // entry throws NullReferenceException, and a boxed long or
                                    // short throws InvalidCastException instead of being widened
                                    // or narrowed.
                                    return (System.Int32)Attributes["BoxCodeY1"].Value;
                                }
                                set
                                {
                                    Attributes["BoxCodeY1"].Value = value;
                                }
                            }

                            /// <summary>BoxCodeY2</summary>
                            public System.Int32 BoxCodeY2
                            {
                                get
                                {
                                    return (System.Int32)Attributes["BoxCodeY2"].Value;
                                }
                                set
                                {
                                    Attributes["BoxCodeY2"].Value = value;
                                }
                            }

                            /// <summary>BoxCodeY4</summary>
                            public System.Int32 BoxCodeY4
                            {
                                get
                                {
                                    return (System.Int32)Attributes["BoxCodeY4"].Value;
                                }
                                set
                                {
                                    Attributes["BoxCodeY4"].Value = value;
                                }
                            }

                            /// <summary>DateStamp</summary>
                            public System.DateTime DateStamp
                            {
                                get
                                {
                                    // Unboxes to DateTime, so an unset stamp cannot read back as a
                                    // default date; the entry must hold a DateTime before this is
                                    // read.
                                    return (System.DateTime)Attributes["DateStamp"].Value;
                                }
                                set
                                {
                                    Attributes["DateStamp"].Value = value;
                                }
                            }

                            /// <summary>Developer</summary>
                            public System.Int32 Developer
                            {
                                get
                                {
                                    return (System.Int32)Attributes["Developer"].Value;
                                }
                                set
                                {
                                    Attributes["Developer"].Value = value;
                                }
                            }

                            /// <summary>ILock</summary>
                            public System.Boolean ILock
                            {
                                get
                                {
                                    // A plain boolean with no effect inside this class; setting it
                                    // does not stop any other setter from writing.
                                    return (System.Boolean)Attributes["ILock"].Value;
                                }
                                set
                                {
                                    Attributes["ILock"].Value = value;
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

                            /// <summary>ManufName</summary>
                            public System.String ManufName
                            {
                                get
                                {
                                    return Attributes["ManufName"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["ManufName"].Value = value;
                                }
                            }

                            /// <summary>PaintMethod</summary>
                            public System.Int32 PaintMethod
                            {
                                get
                                {
                                    // PaintMethod is held as an Int32 here, while Manuf_Reference
                                    // holds its paint method as a string, so moving a value
                                    // between them needs an explicit conversion.
                                    return (System.Int32)Attributes["PaintMethod"].Value;
                                }
                                set
                                {
                                    Attributes["PaintMethod"].Value = value;
                                }
                            }

                            /// <summary>Parent</summary>
                            public System.Int32 Parent
                            {
                                get
                                {
                                    // Parent is only an integer; no association is declared for
                                    // it, so resolving it to another row is left to the caller.
                                    return (System.Int32)Attributes["Parent"].Value;
                                }
                                set
                                {
                                    Attributes["Parent"].Value = value;
                                }
                            }

                            /// <summary>PKey</summary>
                            public System.Int32 PKey
                            {
                                get
                                {
                                    return (System.Int32)Attributes["PKey"].Value;
                                }
                                set
                                {
                                    Attributes["PKey"].Value = value;
                                }
                            }

                            /// <summary>Type</summary>
                            public System.Int32 Type
                            {
                                get
                                {
                                    // Type is an integer attribute, not a System.Type; its getter
                                    // unboxes to Int32 like the other numbers and throws on a null
                                    // entry.
                                    return (System.Int32)Attributes["Type"].Value;
                                }
                                set
                                {
                                    Attributes["Type"].Value = value;
                                }
                            }
        #endregion

        #region Public Static Classes

        /// <summary>
        /// Constants for all twelve attribute names; this class has no Association constants, so
        /// the PKey association name has no constant of its own here.
        /// </summary>
        public static class Attribute
        {
                            public const string BoxCodeY1 = "BoxCodeY1";
                            public const string BoxCodeY2 = "BoxCodeY2";
                            public const string BoxCodeY4 = "BoxCodeY4";
                            public const string DateStamp = "DateStamp";
                            public const string Developer = "Developer";
                            public const string ILock = "ILock";
                            public const string ManufCode = "ManufCode";
                            public const string ManufName = "ManufName";
                            public const string PaintMethod = "PaintMethod";
                            public const string Parent = "Parent";
                            public const string PKey = "PKey";
                            public const string Type = "Type";
        }
        #endregion
    }
}

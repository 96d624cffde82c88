/*
 * Pairs a model name with a model number, both held as strings, as an editorial lookup row. The
 * constructor registers the two attributes before creating the IsNull helper, and the properties
 * read them with as-casts, so an unset name or number returns null rather than throwing.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// Declares an association to JalrozoPanelPrice, but this class exposes no property for it, so
    /// reaching the prices has to go through the base class.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "MARMOD", "Editorial")]
    
    [Association("JalrozoModelCode", "JalrozoPanelPrice", 0, AggregationType.Aggregation, false)]

    public class JalrozoModelCode : Garvidor.Common.BaseEntities.DocumentEntity
    {
        private JalrozoModelCodeIsNull m_IsNull;
        public JalrozoModelCodeIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        #region Private Methods
        private void InitialiseAttributes()
        {
            AddAttributeInfo("ModelName", 20, typeof(System.String));
            // ModelNo is text, not a number, so "0012" and "12" are different model numbers and
            // sort as strings.
            AddAttributeInfo("ModelNo", 4, typeof(System.String));
        }
        #endregion

        #region Public constructor - used to create a new instance
        public JalrozoModelCode()
        {
            InitialiseAttributes();
            m_IsNull = new JalrozoModelCodeIsNull(Attributes);
        }
        #endregion

    #region Public Properties
                            /// <summary>ModelName</summary>
                            public System.String ModelName
                            {
                                get
                                {
                                    return Attributes["ModelName"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["ModelName"].Value = value;
                                }
                            }

                            /// <summary>ModelNo</summary>
                            public System.String ModelNo
                            {
                                get
                                {
                                    return Attributes["ModelNo"].Value as System.String;
                                }
                                set
                                {
                                    Attributes["ModelNo"].Value = value;
                                }
                            }
        #endregion

        #region Public Static Classes

        public static class Attribute
        {
                            public const string ModelName = "ModelName";
                            public const string ModelNo = "ModelNo";
        }
        #endregion
    }
}

/*
 * Holds a single DateModified value in the inherited Attributes collection, which a typed property
 * reads and writes by name. The constructor registers that attribute before building the IsNull
 * view over the collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    #region <<Class Definition>>

    /// <summary>
    /// Unlike the other entities here, PersistenceInfo gets a third argument, and the class carries
    /// no association or Versioned attribute.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "SECPOR", "LEGACY_NET")]
    public class SendCopyOriginator : DocumentEntity
    {
        #endregion

        #region <<IsNullStruct>>

        private SendCopyOriginatorIsNull m_IsNull;
        public SendCopyOriginatorIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion

        #region <<Attribute Definitions>>

        private void InitialiseAttributes()
        {
            // Attributes
            AddAttributeInfo("DateModified", 0, typeof(System.DateTime));
        }

        #endregion

        #region <<Constructors>>

        public SendCopyOriginator()
        {
            InitialiseAttributes();

            m_IsNull = new SendCopyOriginatorIsNull(Attributes);
        }

        #endregion

        #region <<Typed Accessors>>

        public System.DateTime DateModified
        {
            // The unboxing cast throws if the stored value is null or not a DateTime.
            get { return (System.DateTime)Attributes["DateModified"].Value; }
            set { Attributes["DateModified"].Value = value; }
        }

        #endregion

        public static class Attribute
        {
            public const string DateModified = "DateModified";
        }
    }
}

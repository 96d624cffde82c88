using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    #region <<Class Definition>>

    [Serializable]
    [PersistenceInfo("OBID", "SECPSC", "LEGACY_NET")]
    public class SendCopyScheme : DocumentEntity
    {
        #endregion

        #region <<IsNullStruct>>

        private SendCopySchemeIsNull m_IsNull;
        public SendCopySchemeIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion

        #region <<Attribute Definitions>>

        private void InitialiseAttributes()
        {
            // Attributes
            AddAttributeInfo("DateModified", 0, typeof(System.DateTime));
            AddAttributeInfo("Description", 255, typeof(string));
            AddAttributeInfo("IsEnabled", 0, typeof(bool));
        }

        #endregion

        #region <<Constructors>>

        public SendCopyScheme()
        {
            InitialiseAttributes();

            m_IsNull = new SendCopySchemeIsNull(Attributes);
        }

        #endregion

        #region <<Typed Accessors>>

        public System.DateTime DateModified
        {
            get { return (System.DateTime)Attributes["DateModified"].Value; }
            set { Attributes["DateModified"].Value = value; }
        }

        public string Description
        {
            get { return Attributes["Description"].Value as string; }
            set { Attributes["Description"].Value = value; }
        }

        public bool IsEnabled
        {
            get { return (bool)Attributes["IsEnabled"].Value; }
            set { Attributes["IsEnabled"].Value = value; }
        }

        #endregion

        public static class Attribute
        {
            public const string DateModified = "DateModified";
            public const string Description = "Description";
            public const string IsEnabled = "IsEnabled";
        }
    }
}

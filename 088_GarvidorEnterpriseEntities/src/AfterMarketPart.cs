/*
 * Holds a persisted part record with three bounded text fields. Each field is registered by name,
 * length and type in the keyed attribute collection and read or written through a typed property
 * under the same key. The constructor registers the fields before it builds the null-flag helper
 * over that collection.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "AMKTPT", "LEGACY_NET")]
    [Serializable]
	public class AfterMarketPart : DocumentEntity 
	{
        #region Properties
        private AfterMarketPartIsNull m_IsNull;
        public AfterMarketPartIsNull IsNull { get { return m_IsNull; } }

        /// <summary>
        /// Description may be up to 225 characters, and GuideNumber and SheetNumber up to 6 each.
        /// These names must match the keys in the Attribute constants and in the property bodies.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo("Description", 225, typeof(String));
            AddAttributeInfo("GuideNumber", 6, typeof(String));
            AddAttributeInfo("SheetNumber", 6, typeof(String));
        }

        public static class Attribute
        {
            public const string Description = "Description";
            public const string GuideNumber = "GuideNumber";
            public const string SheetNumber = "SheetNumber";
        }
        #endregion

        public AfterMarketPart()
        {
            InitialiseAttributes();
            
            m_IsNull = new AfterMarketPartIsNull(Attributes);
        }
        #region "Access to attribute value (Properties)"
        /// <summary>
        /// The string getters use `as String`, so an unset value or a value that is not a string
        /// reads back as null instead of throwing.
        /// </summary>
        public String Description {
            get {
                return Attributes["Description"].Value as String;
            }
            set {
                Attributes["Description"].Value = value;
            }
        }

        public String GuideNumber {
            get {
                return Attributes["GuideNumber"].Value as String;
            }
            set {
                Attributes["GuideNumber"].Value = value;
            }
        }

        public String SheetNumber {
            get {
                return Attributes["SheetNumber"].Value as String;
            }
            set {
                Attributes["SheetNumber"].Value = value;
            }
        }

        #endregion // Access to attribute value (Properties)
    }
}

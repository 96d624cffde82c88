/*
 * Stores one record's values as six named entries in the inherited Attributes collection, matching
 * the equipment and manufacturer bulk records but with VersionCode as its code field. The
 * constructor registers the entries before wrapping the same collection in an AmBulkVersionIsNull
 * exposed as IsNull. Each property reads or writes the entry under its matching Attribute
 * constant.
 */
namespace Garvidor.CyriNia.Entities
{
    using Garvidor.Common.BaseEntities;

    [System.Serializable]
    [PersistenceInfo("OBID", "BKAVER", "CYRINIA")]
    public class AmBulkVersion : Garvidor.Common.BaseEntities.DocumentEntity
    {
        /// <summary>
        /// Set once during construction and not reassigned anywhere in this class.
        /// </summary>
        private AmBulkVersionIsNull m_IsNull;
        public AmBulkVersionIsNull IsNull { get { return m_IsNull; } } 

        /// <summary>
        /// The CLR types given here agree with the property casts: Status is registered and unboxed
        /// as bool, and the two date entries as DateTime.
        /// </summary>
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.Country, (int)2, typeof(string));
            base.AddAttributeInfo(Attribute.DateCreated, (int)0, typeof(System.DateTime));
            base.AddAttributeInfo(Attribute.DateUpdated, (int)0, typeof(System.DateTime));
            base.AddAttributeInfo(Attribute.Description, (int)50, typeof(string));
            base.AddAttributeInfo(Attribute.Status, (int)0, typeof(bool));
            base.AddAttributeInfo(Attribute.VersionCode, (int)2, typeof(string));
        }

        public AmBulkVersion() : base() 
        {
            // Comes first so the wrapper built next receives a collection already holding all six
            // keys.
            InitialiseAttributes();
            m_IsNull = new AmBulkVersionIsNull(base.Attributes);
        }


        public string Country
        {
	        get 
	        { 
                return base.Attributes[Attribute.Country].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.Country].Value = value;
	        }
        }


        public System.DateTime DateCreated
        {
	        get 
	        { 
                return (System.DateTime)base.Attributes[Attribute.DateCreated].Value;
	        }
	        set 
	        { 
                base.Attributes[Attribute.DateCreated].Value = value;
	        }
        }


        public System.DateTime DateUpdated
        {
	        get 
	        { 
                // A null entry makes this unboxing throw NullReferenceException, and a
                // non-DateTime value throws InvalidCastException.
                return (System.DateTime)base.Attributes[Attribute.DateUpdated].Value;
	        }
	        set 
	        { 
                base.Attributes[Attribute.DateUpdated].Value = value;
	        }
        }


        public string Description
        {
	        get 
	        { 
                return base.Attributes[Attribute.Description].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.Description].Value = value;
	        }
        }


        public bool Status
        {
	        get 
	        { 
                // Unboxed directly, so a null entry throws rather than reading as false.
                return (bool)base.Attributes[Attribute.Status].Value;
	        }
	        set 
	        { 
                base.Attributes[Attribute.Status].Value = value;
	        }
        }


        public string VersionCode
        {
	        get 
	        { 
                // The as operator turns a null or non-string entry into null instead of an
                // exception.
                return base.Attributes[Attribute.VersionCode].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.VersionCode].Value = value;
	        }
        }



        #region Helper classes for attribute IDs
        /// <summary>
        /// Provides public access for the attribute IDs.
        /// </summary>
        public static class Attribute
        {
            /// <summary>Repesents the Country attribute</summary>
            public const string Country = "Country";

            /// <summary>Repesents the DateCreated attribute</summary>
            public const string DateCreated = "DateCreated";

            /// <summary>Repesents the DateUpdated attribute</summary>
            public const string DateUpdated = "DateUpdated";

            /// <summary>Repesents the Description attribute</summary>
            public const string Description = "Description";

            /// <summary>Repesents the Status attribute</summary>
            public const string Status = "Status";

            /// <summary>Repesents the VersionCode attribute</summary>
            public const string VersionCode = "VersionCode";

        }

        #endregion //Helper classes for attribute IDs
    }
}

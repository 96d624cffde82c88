/*
 * Stores one record's values as six named entries in the inherited Attributes collection rather
 * than in fields of its own. The constructor first registers each entry with a key, an integer
 * argument and a CLR type, then passes the filled collection to an AmBulkEquipmentIsNull object
 * exposed through IsNull. Each property reads or writes the entry keyed by the matching constant
 * in the nested Attribute class, so registration and access share one key string per value.
 */
namespace Garvidor.CyriNia.Entities
{
    using Garvidor.Common.BaseEntities;

    [System.Serializable]
    [PersistenceInfo("OBID", "BKAMEQ", "CYRINIA")]
    public class AmBulkEquipment : Garvidor.Common.BaseEntities.DocumentEntity
    {
        /// <summary>
        /// Assigned only in the constructor, so IsNull returns the same object for the life of the
        /// entity.
        /// </summary>
        private AmBulkEquipmentIsNull m_IsNull;
        public AmBulkEquipmentIsNull IsNull { get { return m_IsNull; } } 

        /// <summary>
        /// Registers the six entries with the same constants the properties use as keys. The string
        /// entries get 2 or 50 as the integer argument, and the DateTime and bool entries get 0.
        /// </summary>
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.Country, (int)2, typeof(string));
            base.AddAttributeInfo(Attribute.DateCreated, (int)0, typeof(System.DateTime));
            base.AddAttributeInfo(Attribute.DateUpdated, (int)0, typeof(System.DateTime));
            base.AddAttributeInfo(Attribute.Description, (int)50, typeof(string));
            base.AddAttributeInfo(Attribute.EquipmentCode, (int)2, typeof(string));
            base.AddAttributeInfo(Attribute.Status, (int)0, typeof(bool));
        }

        public AmBulkEquipment() : base() 
        {
            // Runs before the IsNull object is built, so the collection it receives already holds
            // all six entries.
            InitialiseAttributes();
            m_IsNull = new AmBulkEquipmentIsNull(base.Attributes);
        }


        public string Country
        {
	        get 
	        { 
                // Uses as, so a null or non-string stored value comes back as null instead of
                // throwing.
                return base.Attributes[Attribute.Country].Value as string;
	        }
	        set 
	        { 
                // Null is accepted and stored unchanged, and the getter then returns null for it.
                base.Attributes[Attribute.Country].Value = value;
	        }
        }


        public System.DateTime DateCreated
        {
	        get 
	        { 
                // Unboxing cast: a null stored value throws NullReferenceException and a value of
                // any other type throws InvalidCastException, so there is no default date.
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


        public string EquipmentCode
        {
	        get 
	        { 
                return base.Attributes[Attribute.EquipmentCode].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.EquipmentCode].Value = value;
	        }
        }


        public bool Status
        {
	        get 
	        { 
                // Unboxes to bool, so an entry holding null throws rather than reading as false.
                // After Status = true, the entry holds a boxed true and this returns true.
                return (bool)base.Attributes[Attribute.Status].Value;
	        }
	        set 
	        { 
                base.Attributes[Attribute.Status].Value = value;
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

            /// <summary>Repesents the EquipmentCode attribute</summary>
            public const string EquipmentCode = "EquipmentCode";

            /// <summary>Repesents the Status attribute</summary>
            public const string Status = "Status";

        }

        #endregion //Helper classes for attribute IDs
    }
}

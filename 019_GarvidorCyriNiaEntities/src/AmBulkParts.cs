/*
 * Stores one record's values as nine named entries in the inherited Attributes collection, seven
 * of them strings. The constructor registers the entries, then passes the collection to an
 * AmBulkPartsIsNull object exposed through IsNull. Each property maps to the entry keyed by the
 * same-named constant in the nested Attribute class. It uses as for strings and a direct unboxing
 * cast for DateTime and bool.
 */
namespace Garvidor.CyriNia.Entities
{
    using Garvidor.Common.BaseEntities;

    [System.Serializable]
    [PersistenceInfo("OBID", "BKAMPR", "CYRINIA")]
    public class AmBulkParts : Garvidor.Common.BaseEntities.DocumentEntity
    {
        /// <summary>
        /// Only assigned in the constructor, so every read of IsNull yields the same object.
        /// </summary>
        private AmBulkPartsIsNull m_IsNull;
        public AmBulkPartsIsNull IsNull { get { return m_IsNull; } } 

        /// <summary>
        /// String entries are registered with 2, 10, 16, 30 or 50 as the integer argument, and
        /// OptionCode and Position share 16. The two DateTime entries and Status use 0.
        /// </summary>
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.Country, (int)2, typeof(string));
            base.AddAttributeInfo(Attribute.DateCreated, (int)0, typeof(System.DateTime));
            base.AddAttributeInfo(Attribute.DateUpdated, (int)0, typeof(System.DateTime));
            base.AddAttributeInfo(Attribute.Description, (int)50, typeof(string));
            base.AddAttributeInfo(Attribute.OptionCode, (int)16, typeof(string));
            base.AddAttributeInfo(Attribute.Position, (int)16, typeof(string));
            base.AddAttributeInfo(Attribute.ReferenceCode, (int)30, typeof(string));
            base.AddAttributeInfo(Attribute.SGN, (int)10, typeof(string));
            base.AddAttributeInfo(Attribute.Status, (int)0, typeof(bool));
        }

        public AmBulkParts() : base() 
        {
            // Called before the wrapper is constructed, so the collection it is given already
            // holds all nine keys.
            InitialiseAttributes();
            m_IsNull = new AmBulkPartsIsNull(base.Attributes);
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
                // Throws NullReferenceException if the entry is null and InvalidCastException if
                // it holds a non-DateTime; there is no fallback value.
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


        public string OptionCode
        {
	        get 
	        { 
                return base.Attributes[Attribute.OptionCode].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.OptionCode].Value = value;
	        }
        }


        public string Position
        {
	        get 
	        { 
                // Position is kept as text, so a numeric-looking value such as "12" comes back as
                // the string "12", not as a number.
                return base.Attributes[Attribute.Position].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.Position].Value = value;
	        }
        }


        public string ReferenceCode
        {
	        get 
	        { 
                return base.Attributes[Attribute.ReferenceCode].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.ReferenceCode].Value = value;
	        }
        }


        public string SGN
        {
	        get 
	        { 
                // Returns null when the entry is null or not a string, and the setter likewise
                // stores null without complaint.
                return base.Attributes[Attribute.SGN].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.SGN].Value = value;
	        }
        }


        public bool Status
        {
	        get 
	        { 
                // Unboxing a null entry throws here instead of producing false.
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

            /// <summary>Repesents the OptionCode attribute</summary>
            public const string OptionCode = "OptionCode";

            /// <summary>Repesents the Position attribute</summary>
            public const string Position = "Position";

            /// <summary>Repesents the ReferenceCode attribute</summary>
            public const string ReferenceCode = "ReferenceCode";

            /// <summary>Repesents the SGN attribute</summary>
            public const string SGN = "SGN";

            /// <summary>Repesents the Status attribute</summary>
            public const string Status = "Status";

        }

        #endregion //Helper classes for attribute IDs
    }
}

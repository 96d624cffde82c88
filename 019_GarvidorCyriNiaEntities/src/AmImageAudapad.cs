/*
 * Stores one record's values as four named entries in the inherited Attributes collection, plus a
 * list of AmPartByVersion entities declared by an Association attribute. The constructor registers
 * the entries and then wraps the collection in an AmImageAudapadIsNull exposed as IsNull. The
 * attribute properties go through the Attribute constants, and the list property goes through the
 * Association constant.
 */
namespace Garvidor.CyriNia.Entities
{
    using Garvidor.Common.BaseEntities;

    [System.Serializable]
    [PersistenceInfo("OBID", "AMIMGP", "CYRINIA")]
    [Garvidor.Common.BaseEntities.Association("AmPartByVersion", "AmPartByVersion", 0, Garvidor.Common.BaseEntities.AggregationType.None, true)]
    public class AmImageAudapad : Garvidor.Common.BaseEntities.DocumentEntity
    {
        /// <summary>
        /// Set once in the constructor and never replaced.
        /// </summary>
        private AmImageAudapadIsNull m_IsNull;
        public AmImageAudapadIsNull IsNull { get { return m_IsNull; } } 

        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.Hash, (int)40, typeof(string));
            // Image is the only string entry here registered with 0, unlike Hash with 40 and
            // PartNumber with 30.
            base.AddAttributeInfo(Attribute.Image, (int)0, typeof(string));
            base.AddAttributeInfo(Attribute.IsValid, (int)0, typeof(bool));
            base.AddAttributeInfo(Attribute.PartNumber, (int)30, typeof(string));
        }

        public AmImageAudapad() : base() 
        {
            // Comes before the wrapper is built so the collection it gets already holds all four
            // keys.
            InitialiseAttributes();
            m_IsNull = new AmImageAudapadIsNull(base.Attributes);
        }


        public string Hash
        {
	        get 
	        { 
                return base.Attributes[Attribute.Hash].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.Hash].Value = value;
	        }
        }


        public string Image
        {
	        get 
	        { 
                // Image is read back through as, giving null for a null or non-string entry.
                return base.Attributes[Attribute.Image].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.Image].Value = value;
	        }
        }


        public bool IsValid
        {
	        get 
	        { 
                // Unboxes to bool, so a null entry throws rather than counting as false.
                return (bool)base.Attributes[Attribute.IsValid].Value;
	        }
	        set 
	        { 
                base.Attributes[Attribute.IsValid].Value = value;
	        }
        }


        public string PartNumber
        {
	        get 
	        { 
                return base.Attributes[Attribute.PartNumber].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.PartNumber].Value = value;
	        }
        }


        public EntityList<AmPartByVersion> AmPartByVersion
        {
            get
            {
                // Casts the AsList result to EntityList<AmPartByVersion>. A null result passes
                // through as null, and a list of another type throws InvalidCastException.
                return (EntityList<AmPartByVersion>)base.Associated[Association.AmPartByVersion].AsList;
            }
        }


        #region Helper classes for attribute and association IDs
        /// <summary>
        /// Provides public access for the attribute IDs.
        /// </summary>
        public static class Attribute
        {
            /// <summary>Repesents the Hash attribute</summary>
            public const string Hash = "Hash";

            /// <summary>Repesents the Image attribute</summary>
            public const string Image = "Image";

            /// <summary>Repesents the IsValid attribute</summary>
            public const string IsValid = "IsValid";

            /// <summary>Repesents the PartNumber attribute</summary>
            public const string PartNumber = "PartNumber";

        }

        /// <summary>
        /// Provides public access to the association IDs
        /// </summary>
        public static class Association
        {
            /// <summary>Repesents the AmPartByVersion association</summary>
            public const string AmPartByVersion = "AmPartByVersion";
        }

        #endregion //Helper classes for attribute and association IDs
    }
}

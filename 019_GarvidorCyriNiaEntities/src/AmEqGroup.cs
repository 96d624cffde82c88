/*
 * Stores one record as five named attribute entries in the inherited Attributes collection, plus
 * two links declared by Association attributes on the class. The constructor registers the
 * attributes and wraps the collection in an AmEqGroupIsNull exposed as IsNull. The string and
 * DateTime properties read and write attribute entries. AmEquipment and AmEqSubGroup are read-only
 * views into the base class's Associated collection, keyed by the constants of the nested
 * Association class.
 */
namespace Garvidor.CyriNia.Entities
{
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// The AmEquipment link below is declared with 0 and read back as a list, while the
    /// AmEqSubGroup link is declared with 1 and read back as a single object.
    /// </summary>
    [System.Serializable]
    [PersistenceInfo("OBID", "AEGROP", "CYRINIA")]
    [Garvidor.Common.BaseEntities.Association("AmEquipment", "AmEquipment", 0, Garvidor.Common.BaseEntities.AggregationType.None, true)]
    [Garvidor.Common.BaseEntities.Association("AmEqSubGroup", "AmEqSubGroup", 1, Garvidor.Common.BaseEntities.AggregationType.None, true)]
    public class AmEqGroup : Garvidor.Common.BaseEntities.DocumentEntity
    {
        /// <summary>
        /// Assigned only by the constructor, so IsNull keeps returning the same wrapper.
        /// </summary>
        private AmEqGroupIsNull m_IsNull;
        public AmEqGroupIsNull IsNull { get { return m_IsNull; } } 

        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.Country, (int)2, typeof(string));
            base.AddAttributeInfo(Attribute.DateCreated, (int)0, typeof(System.DateTime));
            base.AddAttributeInfo(Attribute.DateUpdated, (int)0, typeof(System.DateTime));
            // Description is registered with 40 here, where AmEqSubGroup uses 60 and the bulk
            // records use 50.
            base.AddAttributeInfo(Attribute.Description, (int)40, typeof(string));
            base.AddAttributeInfo(Attribute.GroupCode, (int)2, typeof(string));
        }

        public AmEqGroup() : base() 
        {
            // Registers only the attribute entries before the wrapper is created; this method adds
            // no association entries, which are declared only through the class attributes.
            InitialiseAttributes();
            m_IsNull = new AmEqGroupIsNull(base.Attributes);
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


        public string GroupCode
        {
	        get 
	        { 
                return base.Attributes[Attribute.GroupCode].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.GroupCode].Value = value;
	        }
        }


        public EntityList<AmEquipment> AmEquipment
        {
            get
            {
                // Casts whatever AsList returns to EntityList<AmEquipment>. A list of another type
                // throws InvalidCastException, and a null result passes through as null.
                return (EntityList<AmEquipment>)base.Associated[Association.AmEquipment].AsList;
            }
        }


        public AmEqSubGroup AmEqSubGroup
        {
            get
            {
                // Casts the single linked object. A null AsObject result comes back as null, while
                // an object of another type throws InvalidCastException.
                return (AmEqSubGroup)base.Associated[Association.AmEqSubGroup].AsObject;
            }
        }



        #region Helper classes for attribute and association IDs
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

            /// <summary>Repesents the GroupCode attribute</summary>
            public const string GroupCode = "GroupCode";

        }

        /// <summary>
        /// Provides public access to the association IDs
        /// </summary>
        public static class Association
        {
            /// <summary>Repesents the AmEquipment association</summary>
            public const string AmEquipment = "AmEquipment";

            /// <summary>Repesents the AmEqSubGroup association</summary>
            public const string AmEqSubGroup = "AmEqSubGroup";
        }

        #endregion //Helper classes for attribute and association IDs
    }
}

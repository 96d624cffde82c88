/*
 * Stores one record's values as thirteen named entries in the inherited Attributes collection,
 * mixing strings, DateTime, bool and the AmVehicleTypeEnum type. The constructor registers every
 * entry and then gives the collection to an AmBulkModelIsNull object exposed as IsNull. Each
 * property converts between its typed value and the untyped entry stored under the matching
 * constant of the nested Attribute class. String properties turn missing values into null, while
 * the value-type properties throw on them.
 */
namespace Garvidor.CyriNia.Entities
{
    using Garvidor.Common.BaseEntities;

    [System.Serializable]
    [PersistenceInfo("OBID", "BKAMOD", "CYRINIA")]
    public class AmBulkModel : Garvidor.Common.BaseEntities.DocumentEntity
    {
        /// <summary>
        /// Written only in the constructor, so IsNull always returns this one instance.
        /// </summary>
        private AmBulkModelIsNull m_IsNull;
        public AmBulkModelIsNull IsNull { get { return m_IsNull; } } 

        /// <summary>
        /// The integer argument varies by entry. It is 0 for the enum, DateTime and bool entries
        /// and 2 for Country and ModelCode. It is 20 for the two date strings, and 30, 50 and 500
        /// for BodyType, Description and ModelOptions.
        /// </summary>
        private void InitialiseAttributes()
        {
            // The enum type given here is the one the AmVehicleType getter unboxes to. Changing
            // one without the other makes that getter's cast fail for values stored as the new
            // type.
            base.AddAttributeInfo(Attribute.AmVehicleType, (int)0, typeof(AmVehicleTypeEnum));
            base.AddAttributeInfo(Attribute.BodyType, (int)30, typeof(string));
            base.AddAttributeInfo(Attribute.Country, (int)2, typeof(string));
            base.AddAttributeInfo(Attribute.DateCreated, (int)0, typeof(System.DateTime));
            base.AddAttributeInfo(Attribute.DateUpdated, (int)0, typeof(System.DateTime));
            base.AddAttributeInfo(Attribute.Description, (int)50, typeof(string));
            base.AddAttributeInfo(Attribute.EndDate, (int)20, typeof(string));
            base.AddAttributeInfo(Attribute.HasSMR, (int)0, typeof(bool));
            base.AddAttributeInfo(Attribute.HasTMO, (int)0, typeof(bool));
            base.AddAttributeInfo(Attribute.ModelCode, (int)2, typeof(string));
            base.AddAttributeInfo(Attribute.ModelOptions, (int)500, typeof(string));
            base.AddAttributeInfo(Attribute.StartDate, (int)20, typeof(string));
            base.AddAttributeInfo(Attribute.Status, (int)0, typeof(bool));
        }

        public AmBulkModel() : base() 
        {
            // Runs before the wrapper below is created, so all thirteen keys are in the collection
            // it receives.
            InitialiseAttributes();
            m_IsNull = new AmBulkModelIsNull(base.Attributes);
        }


        public AmVehicleTypeEnum AmVehicleType
        {
	        get 
	        { 
                // Unboxing to the enum succeeds for a boxed AmVehicleTypeEnum or a boxed value of
                // its underlying integer type. It throws InvalidCastException for other types and
                // NullReferenceException for null.
                return (AmVehicleTypeEnum)base.Attributes[Attribute.AmVehicleType].Value;
	        }
	        set 
	        { 
                // The setter boxes the enum value itself, so a later read unboxes it directly
                // without conversion.
                base.Attributes[Attribute.AmVehicleType].Value = value;
	        }
        }


        public string BodyType
        {
	        get 
	        { 
                return base.Attributes[Attribute.BodyType].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.BodyType].Value = value;
	        }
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


        public string EndDate
        {
	        get 
	        { 
                // EndDate, like StartDate, is registered as a string, not a DateTime. It is
                // returned exactly as stored, with no parsing or date checking here; for example,
                // a stored "31/12" comes back as "31/12".
                return base.Attributes[Attribute.EndDate].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.EndDate].Value = value;
	        }
        }


        public bool HasSMR
        {
	        get 
	        { 
                // Direct unboxing: a null entry throws instead of reading as false. HasTMO below
                // behaves the same way.
                return (bool)base.Attributes[Attribute.HasSMR].Value;
	        }
	        set 
	        { 
                base.Attributes[Attribute.HasSMR].Value = value;
	        }
        }


        public bool HasTMO
        {
	        get 
	        { 
                return (bool)base.Attributes[Attribute.HasTMO].Value;
	        }
	        set 
	        { 
                base.Attributes[Attribute.HasTMO].Value = value;
	        }
        }


        public string ModelCode
        {
	        get 
	        { 
                return base.Attributes[Attribute.ModelCode].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.ModelCode].Value = value;
	        }
        }


        public string ModelOptions
        {
	        get 
	        { 
                // ModelOptions is handed back as one raw string, and this class does not interpret
                // any structure inside it.
                return base.Attributes[Attribute.ModelOptions].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.ModelOptions].Value = value;
	        }
        }


        public string StartDate
        {
	        get 
	        { 
                return base.Attributes[Attribute.StartDate].Value as string;
	        }
	        set 
	        { 
                base.Attributes[Attribute.StartDate].Value = value;
	        }
        }


        public bool Status
        {
	        get 
	        { 
                // Unboxes the same way as HasSMR and HasTMO, so a null entry throws.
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
            /// <summary>Repesents the AmVehicleType attribute</summary>
            public const string AmVehicleType = "AmVehicleType";

            /// <summary>Repesents the BodyType attribute</summary>
            public const string BodyType = "BodyType";

            /// <summary>Repesents the Country attribute</summary>
            public const string Country = "Country";

            /// <summary>Repesents the DateCreated attribute</summary>
            public const string DateCreated = "DateCreated";

            /// <summary>Repesents the DateUpdated attribute</summary>
            public const string DateUpdated = "DateUpdated";

            /// <summary>Repesents the Description attribute</summary>
            public const string Description = "Description";

            /// <summary>Repesents the EndDate attribute</summary>
            public const string EndDate = "EndDate";

            /// <summary>Repesents the HasSMR attribute</summary>
            public const string HasSMR = "HasSMR";

            /// <summary>Repesents the HasTMO attribute</summary>
            public const string HasTMO = "HasTMO";

            /// <summary>Repesents the ModelCode attribute</summary>
            public const string ModelCode = "ModelCode";

            /// <summary>Repesents the ModelOptions attribute</summary>
            public const string ModelOptions = "ModelOptions";

            /// <summary>Repesents the StartDate attribute</summary>
            public const string StartDate = "StartDate";

            /// <summary>Repesents the Status attribute</summary>
            public const string Status = "Status";

        }

        #endregion //Helper classes for attribute IDs
    }
}

/*
 * Ties a repairer type to one InsurerRepairer pairing, one PresetRate and one MANUFACTURER_AX
 * record. The enum lives in the Attributes collection. The three links live in the Associated
 * collection; each is declared once at class level with 1 and exposed as a single object.
 * InsurerRepairer declares the list-form counterpart of the InsurerRepairer link.
 */
namespace Garvidor.Enterprise.Entities
{

    using System;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;


    /// <summary> 
    /// ENTITY InsurerRepairerRate
    /// 
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "INRERA", "ADMIN_NET")]
    [Association(   "MANUFACTURER_AX", "MANUFACTURER_AX", 1, AggregationType.None, true)]
    [Association(   "InsurerRepairer", "InsurerRepairer", 1, AggregationType.None, true)]
    [Association(   "PresetRate", "PresetRate", 1, AggregationType.None, true)]
    public class InsurerRepairerRate  : DocumentEntity 
    {   

        private InsurerRepairerRateIsNull  m_IsNull;
        public InsurerRepairerRateIsNull IsNull 
        {
            get { return m_IsNull; }
        }

        #region Initialisation

        private void InitialiseAttributes() 
        {
            
            // RepairerType is the only stored field; the rate's other data is reached through the
            // three links.
            AddAttributeInfo("RepairerType", 0, typeof(RepairerTypeEnum));
            
        }
      
        public InsurerRepairerRate()  
        {
            // Registration runs before the IsNull object is built over Attributes.
            this.InitialiseAttributes();
            this.m_IsNull = new InsurerRepairerRateIsNull(Attributes);
        }
                   
        #endregion

        #region Properties

		/// <summary>
		/// Unboxing cast: a null RepairerType Value throws rather than returning the enum's
		/// default.
		/// </summary>
		public RepairerTypeEnum RepairerType 
		{
			get { return (RepairerTypeEnum)Attributes["RepairerType"].Value; }
			set { Attributes["RepairerType"].Value = value; }
		}	
		

    #endregion

        #region Associations

        public static class  Association 
        {
            public const string MANUFACTURER_AX = "MANUFACTURER_AX";
            public const string InsurerRepairer = "InsurerRepairer";
            public const string PresetRate = "PresetRate";
            
        }

        #region Internal Roles

        /// <summary>
        /// The property shares its name with its type MANUFACTURER_AX, which C# permits.
        /// </summary>
        public MANUFACTURER_AX MANUFACTURER_AX 
		{
			get { return (MANUFACTURER_AX)Associated["MANUFACTURER_AX"].AsObject; }
			set { Associated["MANUFACTURER_AX"].AsList.Replace(value);}
		}
				
		/// <summary>
		/// Each setter replaces the linked object through the list view with Replace. Each getter
		/// casts AsObject, so an entry holding an object of another type throws
		/// InvalidCastException.
		/// </summary>
		public InsurerRepairer InsurerRepairer 
		{
			get { return (InsurerRepairer)Associated["InsurerRepairer"].AsObject; }
			set { Associated["InsurerRepairer"].AsList.Replace(value);}
		}
				
		public PresetRate PresetRate 
		{
			get { return (PresetRate)Associated["PresetRate"].AsObject; }
			set { Associated["PresetRate"].AsList.Replace(value);}
		}
				
        
        #endregion

        #endregion

        #region Attribute names & optional custom validation

        public static class Attribute 
        {
			public const string RepairerType = "RepairerType";
        }

        #endregion
    }
}

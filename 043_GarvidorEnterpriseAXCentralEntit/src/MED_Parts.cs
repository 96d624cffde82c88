/*
 * Stores a parts record under a distribution, with a status number, a guide number, a last-update
 * time and a WAN string kept in the inherited attribute table. Its MED_Distribution property
 * reaches the parent through the MED_Distribution association, which MED_Distribution declares
 * back toward MED_Parts. The constructor registers the four attributes and then wraps the same
 * table in a MED_PartsIsNull for null checks.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    [PersistenceInfo("OBID", "MEDPTS", "AXCENTRAL_NET")]
	[Garvidor.Common.BaseEntities.Association("MED_Distribution", "MED_Distribution", 1, AggregationType.Composition, true)]
    [Serializable]
    public class MED_Parts : DocumentEntity
    {
     #region Associations
        public MED_Distribution MED_Distribution
        {
          set { this.Associated["MED_Distribution"].AsList.Replace(value); }
          // Reads the linked distribution by casting the association's object, while the setter
          // writes through Replace on the association list.
          get { return (MED_Distribution)Associated["MED_Distribution"].AsObject; }
        }

		
		#endregion      
		#region Class Attribute
		/// <summary>
		/// Attribute: MED_Parts.Association class<br/>
		/// This Attribute field names of class
		/// associated with Administrator Entities
		/// </summary>
	  public static class Association
		{
			/// <summary>
			///  Association  
			/// </summary>
			public const string MED_Distribution      = "MED_Distribution";
		}		
		#endregion
		#region Class Attribute
		/// <summary>
		/// Attribute: MED_Parts.Attribute class<br/>
		/// This Attribute field names of class
		/// associated with Administrator Entities
		/// </summary>
	  public static class Attribute
		{
			/// <summary>
			/// IdStatus    
			/// </summary>
			public const string IdStatus      = "IdStatus";
			/// <summary>
			/// InpartGuideNumber    
			/// </summary>
			public const string InpartGuideNumber            = "InpartGuideNumber";
			/// <summary>
			/// LastUpdate    
			/// </summary>
			public const string LastUpdate      = "LastUpdate";
			/// <summary>
			/// WAN    
			/// </summary>
			public const string WAN            = "WAN";
		}		
		#endregion
        #region Fields 
        private MED_PartsIsNull m_IsNull;

        public MED_PartsIsNull IsNull
        { 
            get { return m_IsNull; }
        }
        #endregion Fields
      #region Properties (4)

         public int IdStatus
        {
            set { Attributes["IdStatus"].Value = value; }
            // Unboxing throws NullReferenceException when the stored value is null, so test
            // IsNull.IdStatus before reading an unset status.
            get { return (int)Attributes["IdStatus"].Value; }
        }

       public string InpartGuideNumber
        {
            set { Attributes["InpartGuideNumber"].Value = value; }
            get { return Attributes["InpartGuideNumber"].Value as string; }
        }

       public DateTime LastUpdate
        {
            set { Attributes["LastUpdate"].Value = value; }
            // The same unboxing rule as IdStatus applies, so check IsNull.LastUpdate first if the
            // value may be absent.
            get { return (DateTime)this.Attributes["LastUpdate"].Value; }
        }

       public string WAN
        {
            set { Attributes["WAN"].Value = value; }
            get { return Attributes["WAN"].Value as string; }
        }
        #endregion Properties

        
        #region Helper methods (1)

        /// <summary>
        /// These key strings must match the property indexers, the Attribute constants and
        /// MED_PartsIsNull. A spelling difference would make an accessor index a key that was never
        /// registered.
        /// </summary>
        private void InitialiseAttributes()
        {
            // Throughout these entities, value-typed attributes are registered with 0 and strings
            // with a positive number.
            this.AddAttributeInfo("IdStatus", 0, Type.GetType("System.Int32"));
            this.AddAttributeInfo("InpartGuideNumber", 100, Type.GetType("System.String"));
            this.AddAttributeInfo("LastUpdate", 0, Type.GetType("System.DateTime"));
            this.AddAttributeInfo("WAN", 16, Type.GetType("System.String"));
        }
        #endregion Helper methods
        public MED_Parts() : base()
        {
            InitialiseAttributes();
            m_IsNull = new MED_PartsIsNull(this.Attributes);

        }
    }
 
}

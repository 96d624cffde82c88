/*
 * Records one distribution of an assessment. It holds Guid keys for the assessment, the mediator
 * and the user, plus creation and last-update times, all in the inherited attribute table.
 * MED_Parts entries point back to it through their MED_Distribution association, which this side
 * declares with 0 and false and exposes through no property. The constructor registers the five
 * attributes, then builds a MED_DistributionIsNull over the same table.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    [PersistenceInfo("OBID", "MEDDST", "AXCENTRAL_NET")]
	[Association("MED_Distribution", "MED_Parts", 0, AggregationType.Composition, false)]
    [Serializable]
    public class MED_Distribution : DocumentEntity
    {
		#region Class Attribute
		/// <summary>
		/// Attribute: MED_Distribution.Attribute class<br/>
		/// This Attribute field names of class
		/// associated with Administrator Entities
		/// </summary>
	  public static class Attribute
		{
			/// <summary>
			/// Assessment_FK    
			/// </summary>
			public const string Assessment_FK      = "Assessment_FK";
			/// <summary>
			/// CreationDate    
			/// </summary>
			public const string CreationDate            = "CreationDate";
			/// <summary>
			/// LastUpdate    
			/// </summary>
			public const string LastUpdate      = "LastUpdate";
			/// <summary>
			/// Mediator_FK    
			/// </summary>
			public const string Mediator_FK            = "Mediator_FK";
			/// <summary>
			/// User_FK    
			/// </summary>
			public const string User_FK      = "User_FK";
		}		
		#endregion
        #region Fields 
        private MED_DistributionIsNull m_IsNull;

        public MED_DistributionIsNull IsNull
        { 
            get { return m_IsNull; }
        }
        #endregion Fields
      #region Properties (5)

         /// <summary>
         /// This is a plain Guid value, not an entry in Associated like MED_Parts.MED_Distribution.
         /// </summary>
         public Guid Assessment_FK
        {
            set { Attributes["Assessment_FK"].Value = value; }
            // Every Guid and DateTime getter here unboxes, so an unset value throws
            // NullReferenceException. Use the matching IsNull property to test first.
            get { return (Guid)Attributes["Assessment_FK"].Value; }
        }

       /// <summary>
       /// Set independently of LastUpdate, and nothing here keeps the two in order.
       /// </summary>
       public DateTime CreationDate
        {
            set { Attributes["CreationDate"].Value = value; }
            get { return (DateTime)this.Attributes["CreationDate"].Value; }
        }

       public DateTime LastUpdate
        {
            set { Attributes["LastUpdate"].Value = value; }
            get { return (DateTime)this.Attributes["LastUpdate"].Value; }
        }

       public Guid Mediator_FK
        {
            set { Attributes["Mediator_FK"].Value = value; }
            get { return (Guid)Attributes["Mediator_FK"].Value; }
        }

       public Guid User_FK
        {
            set { Attributes["User_FK"].Value = value; }
            get { return (Guid)Attributes["User_FK"].Value; }
        }
        #endregion Properties

        
        #region Helper methods (1)

        /// <summary>
        /// Registers all five attributes as value types, each with 0 as the second argument.
        /// </summary>
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("Assessment_FK", 0, Type.GetType("System.Guid"));
            this.AddAttributeInfo("CreationDate", 0, Type.GetType("System.DateTime"));
            this.AddAttributeInfo("LastUpdate", 0, Type.GetType("System.DateTime"));
            this.AddAttributeInfo("Mediator_FK", 0, Type.GetType("System.Guid"));
            this.AddAttributeInfo("User_FK", 0, Type.GetType("System.Guid"));
        }
        #endregion Helper methods
        public MED_Distribution() : base()
        {
            // Must come before any property access, since each accessor indexes the table by these
            // keys.
            InitialiseAttributes();
            m_IsNull = new MED_DistributionIsNull(this.Attributes);

        }
    }
 
}

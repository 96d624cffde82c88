/*
 * Holds one queue entry for an assessment: its keys, timestamps, a text payload, a push status, a
 * retry count and an owned list of history rows. InitialiseAttributes registers every field by
 * name and type in the inherited Attributes collection. The typed properties read and write that
 * collection under the same string keys, and the nested Attribute class repeats those keys as
 * constants. The history list is reached through the Associated collection under the key named in
 * the class-level Association attribute.
 */
namespace Garvidor.Enterprise.Entities
{

    using System;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;


    /// <summary> 
    /// ENTITY INPQueueCalc
    /// 
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "INPIQC", "Inpart")]
    [Association( "INPQueueCalcHistory", "INPQueueCalcHistory", 0, AggregationType.Aggregated, true)]
    public class INPQueueCalc  : DocumentEntity 
    {   

        /// <summary>
        /// Built in the constructor over this entity's Attributes collection; never reassigned
        /// afterwards.
        /// </summary>
        private INPQueueCalcIsNull  m_IsNull;
        public INPQueueCalcIsNull IsNull 
        {
            get { return m_IsNull; }
        }

        #region Initialisation

        private void InitialiseAttributes() 
        {
            
            // Each name string must match the property indexer and the Attribute constant exactly,
            // because every read and write looks the entry up by that key.
            AddAttributeInfo("Assessment_FK", 0, typeof(System.Guid));
            AddAttributeInfo("AssessmentNumber", 8, typeof(System.String));
            AddAttributeInfo("ClaimReferenceNumber", 50, typeof(System.String));
            AddAttributeInfo("CreatedDate", 0, typeof(System.DateTime));
            AddAttributeInfo("Modified", 0, typeof(System.DateTime));
            AddAttributeInfo("PartsFromInpart", 0, typeof(System.String));
            // QueueStatus and RetryCount are value types, so their getters unbox with a direct
            // cast; a null stored Value throws instead of yielding a default.
            AddAttributeInfo("QueueStatus", 0, typeof(AGTPushStatusEnum));
            AddAttributeInfo("RetryCount", 0, typeof(System.Int32));
            AddAttributeInfo("WAN", 20, typeof(System.String));
            
        }
      
        /// <summary>
        /// Registration must come before m_IsNull is created, so the IsNull object receives a
        /// populated Attributes collection.
        /// </summary>
        public INPQueueCalc()  
        {
            this.InitialiseAttributes();
            this.m_IsNull = new INPQueueCalcIsNull(Attributes);
        }
                   
        #endregion

        #region Properties

		/// <summary>
		/// Unboxing cast: reading Assessment_FK while its Value is null throws, whereas the string
		/// properties use 'as' and return null.
		/// </summary>
		public System.Guid Assessment_FK 
		{
			get { return (System.Guid)Attributes["Assessment_FK"].Value; }
			set { Attributes["Assessment_FK"].Value = value; }
		}	
		
		public string AssessmentNumber 
		{
			get { return Attributes["AssessmentNumber"].Value as string; }
			set { Attributes["AssessmentNumber"].Value = value; }
		}	
		
		public string ClaimReferenceNumber 
		{
			get { return Attributes["ClaimReferenceNumber"].Value as string; }
			set { Attributes["ClaimReferenceNumber"].Value = value; }
		}	
		
		public System.DateTime CreatedDate 
		{
			get { return (System.DateTime)Attributes["CreatedDate"].Value; }
			set { Attributes["CreatedDate"].Value = value; }
		}	
		
		public System.DateTime Modified 
		{
			get { return (System.DateTime)Attributes["Modified"].Value; }
			set { Attributes["Modified"].Value = value; }
		}	
		
		public string PartsFromInpart 
		{
			get { return Attributes["PartsFromInpart"].Value as string; }
			set { Attributes["PartsFromInpart"].Value = value; }
		}	
		
		public AGTPushStatusEnum QueueStatus 
		{
			get { return (AGTPushStatusEnum)Attributes["QueueStatus"].Value; }
			set { Attributes["QueueStatus"].Value = value; }
		}	
		
		public System.Int32 RetryCount 
		{
			get { return (System.Int32)Attributes["RetryCount"].Value; }
			set { Attributes["RetryCount"].Value = value; }
		}	
		
		public string WAN 
		{
			get { return Attributes["WAN"].Value as string; }
			set { Attributes["WAN"].Value = value; }
		}	
		

    #endregion

        #region Associations

        public static class  Association 
        {
            public const string INPQueueCalcHistory = "INPQueueCalcHistory";
            
        }

        #region Aggregated
        
        /// <summary>
        /// Read-only: the EntityList is cast from the AsList view, so history rows are added or
        /// removed on the returned list rather than by assignment. The class attribute declares
        /// this side with 0 and Aggregated, and INPQueueCalcHistory declares the reverse side with
        /// 1.
        /// </summary>
        public EntityList<INPQueueCalcHistory> INPQueueCalcHistory 
        {
            get { return (EntityList<INPQueueCalcHistory>)Associated["INPQueueCalcHistory"].AsList; }
        }
        
        #endregion

        #endregion

        #region Attribute names & optional custom validation

        /// <summary>
        /// Renaming an attribute means changing its registration, property and constant together,
        /// since all three use the same key.
        /// </summary>
        public static class Attribute 
        {
			public const string Assessment_FK = "Assessment_FK";
			public const string AssessmentNumber = "AssessmentNumber";
			public const string ClaimReferenceNumber = "ClaimReferenceNumber";
			public const string CreatedDate = "CreatedDate";
			public const string Modified = "Modified";
			public const string PartsFromInpart = "PartsFromInpart";
			public const string QueueStatus = "QueueStatus";
			public const string RetryCount = "RetryCount";
			public const string WAN = "WAN";
        }

        #endregion
    }
}

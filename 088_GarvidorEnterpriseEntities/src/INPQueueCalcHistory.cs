/*
 * Records one outcome of a queued calculation: when it ran, the integration status it reached and
 * a free-text message, plus copies of the assessment number, claim reference and WAN. Fields are
 * registered by name in InitialiseAttributes and exposed by typed properties over the inherited
 * Attributes collection. The class-level Association ties each row to a single INPQueueCalc with
 * aggregation. No property here navigates back to that owner; the queue row reaches its history
 * through its own list.
 */
namespace Garvidor.Enterprise.Entities
{

    using System;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;


    /// <summary> 
    /// ENTITY INPQueueCalcHistory
    /// 
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "INPQCH", "Inpart")]
    [Association( "INPQueueCalcHistory", "INPQueueCalc", 1, AggregationType.Aggregated, false)]
    public class INPQueueCalcHistory  : DocumentEntity 
    {   

        private INPQueueCalcHistoryIsNull  m_IsNull;
        public INPQueueCalcHistoryIsNull IsNull 
        {
            get { return m_IsNull; }
        }

        #region Initialisation

        private void InitialiseAttributes() 
        {
            
            // AssessmentNumber, ClaimReferenceNumber and WAN carry the same numbers (8, 50, 20) as
            // the matching fields on INPQueueCalc, so values copied from a queue row keep the same
            // declared widths.
            AddAttributeInfo("AssessmentNumber", 8, typeof(System.String));
            AddAttributeInfo("CalcDate", 0, typeof(System.DateTime));
            AddAttributeInfo("ClaimReferenceNumber", 50, typeof(System.String));
            AddAttributeInfo("Created", 0, typeof(System.DateTime));
            AddAttributeInfo("Message", 0, typeof(System.String));
            AddAttributeInfo("Modified", 0, typeof(System.DateTime));
            // StatusIntegration uses AGTIntegrationStatusEnum, a different enum from the queue's
            // AGTPushStatusEnum. Copying a status across needs an explicit cast or mapping, and
            // equal underlying numbers need not mean the same state.
            AddAttributeInfo("StatusIntegration", 0, typeof(AGTIntegrationStatusEnum));
            AddAttributeInfo("WAN", 20, typeof(System.String));
            
        }
      
        public INPQueueCalcHistory()  
        {
            // Attributes are registered first so the IsNull object below is built over the
            // complete collection.
            this.InitialiseAttributes();
            this.m_IsNull = new INPQueueCalcHistoryIsNull(Attributes);
        }
                   
        #endregion

        #region Properties

		public string AssessmentNumber 
		{
			get { return Attributes["AssessmentNumber"].Value as string; }
			set { Attributes["AssessmentNumber"].Value = value; }
		}	
		
		/// <summary>
		/// CalcDate, Created and Modified unbox directly, so reading one whose stored Value is null
		/// throws.
		/// </summary>
		public System.DateTime CalcDate 
		{
			get { return (System.DateTime)Attributes["CalcDate"].Value; }
			set { Attributes["CalcDate"].Value = value; }
		}	
		
		public string ClaimReferenceNumber 
		{
			get { return Attributes["ClaimReferenceNumber"].Value as string; }
			set { Attributes["ClaimReferenceNumber"].Value = value; }
		}	
		
		public System.DateTime Created 
		{
			get { return (System.DateTime)Attributes["Created"].Value; }
			set { Attributes["Created"].Value = value; }
		}	
		
		/// <summary>
		/// Message is registered with 0 beside it, like every non-string key, and returns null
		/// through 'as' when unset.
		/// </summary>
		public string Message 
		{
			get { return Attributes["Message"].Value as string; }
			set { Attributes["Message"].Value = value; }
		}	
		
		public System.DateTime Modified 
		{
			get { return (System.DateTime)Attributes["Modified"].Value; }
			set { Attributes["Modified"].Value = value; }
		}	
		
		public AGTIntegrationStatusEnum StatusIntegration 
		{
			get { return (AGTIntegrationStatusEnum)Attributes["StatusIntegration"].Value; }
			set { Attributes["StatusIntegration"].Value = value; }
		}	
		
		public string WAN 
		{
			get { return Attributes["WAN"].Value as string; }
			set { Attributes["WAN"].Value = value; }
		}	
		

    #endregion

        #region Attribute names & optional custom validation

        /// <summary>
        /// Constants mirror the eight registered keys one for one.
        /// </summary>
        public static class Attribute 
        {
			public const string AssessmentNumber = "AssessmentNumber";
			public const string CalcDate = "CalcDate";
			public const string ClaimReferenceNumber = "ClaimReferenceNumber";
			public const string Created = "Created";
			public const string Message = "Message";
			public const string Modified = "Modified";
			public const string StatusIntegration = "StatusIntegration";
			public const string WAN = "WAN";
        }

        #endregion
    }
}

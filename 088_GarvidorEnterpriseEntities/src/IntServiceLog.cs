/*
 * Logs one call to an integration service: the service code, the request and resulting data as
 * text, when it ran, and an async processing state. All fields are registered by name in the
 * inherited Attributes collection and exposed by typed properties. The class-level Association
 * aggregates this row with a single GlobalChangeTracking entry, which has no accessor here.
 */
namespace Garvidor.Enterprise.Entities
{

    using System;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;


    /// <summary> 
    /// ENTITY IntServiceLog
    /// 
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "INTSRL", "SVC_NET")]
    [Association( "IntServiceLog", "GlobalChangeTracking", 1, AggregationType.Aggregated, false)]
    public class IntServiceLog  : DocumentEntity 
    {   

        private IntServiceLogIsNull  m_IsNull;
        public IntServiceLogIsNull IsNull 
        {
            get { return m_IsNull; }
        }

        #region Initialisation

        private void InitialiseAttributes() 
        {
            
            // Data and Request are registered with 0 beside them, like every non-string key;
            // ServiceCode is the only string carrying a number (50).
            AddAttributeInfo("Data", 0, typeof(System.String));
            AddAttributeInfo("ExecutedDate", 0, typeof(System.DateTime));
            AddAttributeInfo("Request", 0, typeof(System.String));
            AddAttributeInfo("ServiceCode", 50, typeof(System.String));
            // Status uses AsyncProcStateEnum, not the AGT status enums used by the queue entities,
            // so their values do not compare or assign without an explicit cast.
            AddAttributeInfo("Status", 0, typeof(AsyncProcStateEnum));
            
        }
      
        public IntServiceLog()  
        {
            // Registration precedes the IsNull object so it is built over all five entries.
            this.InitialiseAttributes();
            this.m_IsNull = new IntServiceLogIsNull(Attributes);
        }
                   
        #endregion

        #region Properties

		public string Data 
		{
			get { return Attributes["Data"].Value as string; }
			set { Attributes["Data"].Value = value; }
		}	
		
		/// <summary>
		/// ExecutedDate and Status unbox directly and throw when their stored Value is null; the
		/// three strings return null instead.
		/// </summary>
		public System.DateTime ExecutedDate 
		{
			get { return (System.DateTime)Attributes["ExecutedDate"].Value; }
			set { Attributes["ExecutedDate"].Value = value; }
		}	
		
		public string Request 
		{
			get { return Attributes["Request"].Value as string; }
			set { Attributes["Request"].Value = value; }
		}	
		
		public string ServiceCode 
		{
			get { return Attributes["ServiceCode"].Value as string; }
			set { Attributes["ServiceCode"].Value = value; }
		}	
		
		public AsyncProcStateEnum Status 
		{
			get { return (AsyncProcStateEnum)Attributes["Status"].Value; }
			set { Attributes["Status"].Value = value; }
		}	
		

    #endregion

        #region Attribute names & optional custom validation

        public static class Attribute 
        {
			public const string Data = "Data";
			public const string ExecutedDate = "ExecutedDate";
			public const string Request = "Request";
			public const string ServiceCode = "ServiceCode";
			public const string Status = "Status";
        }

        #endregion
    }
}

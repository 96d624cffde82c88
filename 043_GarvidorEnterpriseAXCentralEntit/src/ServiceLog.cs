/*
 * Records one logged service call: when it happened, the caller's IP and port as strings, a
 * session Guid, a user Guid and the user-agent text, all in the inherited attribute table. It
 * links to one Service and one ServiceLogPar through named associations, while ServiceLogItem
 * entries declare their own link back to it. The constructor registers the six attributes, then
 * builds a ServiceLogIsNull over the same table. Callers set values and associations through the
 * properties, and the value-typed getters throw if read before being set.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    /// <summary>
    /// The ServiceLogItem association is 0 and false with no property here. The Service and
    /// ServiceLogPar associations are 1 and true and have typed properties.
    /// </summary>
    [PersistenceInfo("OBID", "SVCLOG", "AXCENTRAL_NET")]
    [Garvidor.Common.BaseEntities.Association("ServiceLog", "ServiceLogItem", 0, AggregationType.Composition, false)]
    [Garvidor.Common.BaseEntities.Association("Service", "Service", 1, AggregationType.Composition, true)]
	[Garvidor.Common.BaseEntities.Association("ServiceLogPar", "ServiceLogPar", 1, AggregationType.Composition, true)]
    [Serializable]
    public class ServiceLog : DocumentEntity
    {
     #region Associations
        public Service Service
        {
          set { this.Associated["Service"].AsList.Replace(value); }
          get { return (Service)Associated["Service"].AsObject; }
        }

        public ServiceLogPar ServiceLogPar
        {
          set { this.Associated["ServiceLogPar"].AsList.Replace(value); }
          // The cast throws InvalidCastException if anything other than a ServiceLogPar is stored
          // under this association.
          get { return (ServiceLogPar)Associated["ServiceLogPar"].AsObject; }
        }
		
		#endregion      
		#region Class Attribute
		/// <summary>
		/// Attribute: ServiceLog.Association class<br/>
		/// This Attribute field names of class
		/// associated with Administrator Entities
		/// </summary>
	  public static class Association
		{
			/// <summary>
			///  Association  
			/// </summary>
			public const string Service      = "Service";
			/// <summary>
			/// Association    
			/// </summary>
			public const string ServiceLogPar            = "ServiceLogPar";
		}		
		#endregion
		#region Class Attribute
		/// <summary>
		/// Attribute: ServiceLog.Attribute class<br/>
		/// This Attribute field names of class
		/// associated with Administrator Entities
		/// </summary>
	  public static class Attribute
		{
			/// <summary>
			/// CreateDate    
			/// </summary>
			public const string CreateDate      = "CreateDate";
			/// <summary>
			/// IP    
			/// </summary>
			public const string IP            = "IP";
			/// <summary>
			/// Port    
			/// </summary>
			public const string Port      = "Port";
			/// <summary>
			/// SessionID    
			/// </summary>
			public const string SessionID            = "SessionID";
			/// <summary>
			/// User_FK    
			/// </summary>
			public const string User_FK      = "User_FK";
			/// <summary>
			/// UserAgent    
			/// </summary>
			public const string UserAgent            = "UserAgent";
		}		
		#endregion
        #region Fields 
        private ServiceLogIsNull m_IsNull;

        public ServiceLogIsNull IsNull
        { 
            get { return m_IsNull; }
        }
        #endregion Fields
      #region Properties (6)

         public DateTime CreateDate
        {
            set { Attributes["CreateDate"].Value = value; }
            get { return (DateTime)this.Attributes["CreateDate"].Value; }
        }

       public string IP
        {
            set { Attributes["IP"].Value = value; }
            get { return Attributes["IP"].Value as string; }
        }

       /// <summary>
       /// Port is a string, not a number, so callers parse it themselves and nothing here
       /// range-checks it.
       /// </summary>
       public string Port
        {
            set { Attributes["Port"].Value = value; }
            get { return Attributes["Port"].Value as string; }
        }

       public Guid SessionID
        {
            set { Attributes["SessionID"].Value = value; }
            // Unboxing a null value throws NullReferenceException. Test IsNull.SessionID before
            // reading, and likewise IsNull.User_FK and IsNull.CreateDate.
            get { return (Guid)Attributes["SessionID"].Value; }
        }

       public Guid User_FK
        {
            set { Attributes["User_FK"].Value = value; }
            get { return (Guid)Attributes["User_FK"].Value; }
        }

       public string UserAgent
        {
            set { Attributes["UserAgent"].Value = value; }
            get { return Attributes["UserAgent"].Value as string; }
        }
        #endregion Properties

        
        #region Helper methods (1)

        private void InitialiseAttributes()
        {
            // CreateDate, SessionID and User_FK are registered with 0, and the string attributes
            // IP, Port and UserAgent with 20, 15 and 120.
            this.AddAttributeInfo("CreateDate", 0, Type.GetType("System.DateTime"));
            this.AddAttributeInfo("IP", 20, Type.GetType("System.String"));
            this.AddAttributeInfo("Port", 15, Type.GetType("System.String"));
            this.AddAttributeInfo("SessionID", 0, Type.GetType("System.Guid"));
            this.AddAttributeInfo("User_FK", 0, Type.GetType("System.Guid"));
            this.AddAttributeInfo("UserAgent", 120, Type.GetType("System.String"));
        }
        #endregion Helper methods
        public ServiceLog() : base()
        {
            // Runs before the helper is built, so accessors find all six keys registered.
            InitialiseAttributes();
            m_IsNull = new ServiceLogIsNull(this.Attributes);

        }
    }
 
}

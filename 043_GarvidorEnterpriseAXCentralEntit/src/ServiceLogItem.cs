/*
 * Defines ServiceLogItem, one entry inside a service log, carrying a creation time, a General
 * flag, a message and a parameter string in the inherited attribute table. Three typed properties
 * read and replace the linked ServiceLog, ServiceLogStatus and ServiceLgItFil through named
 * associations. Each of those target types declares the link back toward ServiceLogItem. The
 * constructor registers the four attributes and then builds a ServiceLogItemIsNull over the same
 * table.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    /// <summary>
    /// Each of the three associations carries 1 and true on this side, and ServiceLog,
    /// ServiceLogStatus and ServiceLgItFil each declare the reverse with 0 and false.
    /// </summary>
    [PersistenceInfo("OBID", "SVLGIT", "AXCENTRAL_NET")]
    [Garvidor.Common.BaseEntities.Association("ServiceLog", "ServiceLog", 1, AggregationType.Composition, true)]
    [Garvidor.Common.BaseEntities.Association("ServiceLogStatus", "ServiceLogStatus", 1, AggregationType.Composition, true)]
	[Garvidor.Common.BaseEntities.Association("ServiceLgItFil", "ServiceLgItFil", 1, AggregationType.Composition, true)]
    [Serializable]
    public class ServiceLogItem : DocumentEntity
    {
     #region Associations
        public ServiceLog ServiceLog
        {
          set { this.Associated["ServiceLog"].AsList.Replace(value); }
          get { return (ServiceLog)Associated["ServiceLog"].AsObject; }
        }

        public ServiceLogStatus ServiceLogStatus
        {
          set { this.Associated["ServiceLogStatus"].AsList.Replace(value); }
          get { return (ServiceLogStatus)Associated["ServiceLogStatus"].AsObject; }
        }
        /// <summary>
        /// The property exposes one ServiceLgItFil through AsObject, not the AsList collection that
        /// the setter writes to.
        /// </summary>
        public ServiceLgItFil ServiceLgItFil
        {
          set { this.Associated["ServiceLgItFil"].AsList.Replace(value); }
          // Casting throws InvalidCastException if the association holds a different type.
          get { return (ServiceLgItFil)Associated["ServiceLgItFil"].AsObject; }
        }
		
		#endregion      
		#region Class Attribute
		/// <summary>
		/// Attribute: ServiceLogItem.Association class<br/>
		/// This Attribute field names of class
		/// associated with Administrator Entities
		/// </summary>
	  public static class Association
		{
			/// <summary>
			///  Association  
			/// </summary>
			public const string ServiceLogStatus      = "ServiceLogStatus";
            /// <summary>
            ///  Association  
            /// </summary>
            public const string ServiceLgItFil = "ServiceLgItFil";
            /// <summary>
            ///  Association  
            /// </summary>
            public const string ServiceLog = "ServiceLog";
		}		
		#endregion
		#region Class Attribute
		/// <summary>
		/// Attribute: ServiceLogItem.Attribute class<br/>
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
			/// General    
			/// </summary>
			public const string General            = "General";
			/// <summary>
			/// Message    
			/// </summary>
			public const string Message      = "Message";
			/// <summary>
			/// Parameter    
			/// </summary>
			public const string Parameter            = "Parameter";
		}		
		#endregion
        #region Fields 
        private ServiceLogItemIsNull m_IsNull;

        public ServiceLogItemIsNull IsNull
        { 
            get { return m_IsNull; }
        }
        #endregion Fields
      #region Properties (4)

         public DateTime CreateDate
        {
            set { Attributes["CreateDate"].Value = value; }
            get { return (DateTime)this.Attributes["CreateDate"].Value; }
        }

       public bool General
        {
            set { Attributes["General"].Value = value; }
            // Both this getter and CreateDate unbox, so an unset value throws
            // NullReferenceException. For General this means a missing flag never reads as false,
            // so check IsNull.General first.
            get { return (bool)Attributes["General"].Value; }
        }

       public string Message
        {
            set { Attributes["Message"].Value = value; }
            // Read with as string, so null means the value is either unset or not a string.
            get { return Attributes["Message"].Value as string; }
        }

       public string Parameter
        {
            set { Attributes["Parameter"].Value = value; }
            get { return Attributes["Parameter"].Value as string; }
        }
        #endregion Properties

        
        #region Helper methods (1)

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("CreateDate", 0, Type.GetType("System.DateTime"));
            this.AddAttributeInfo("General", 0, Type.GetType("System.Boolean"));
            // Message is registered with 2000 against 50 for Parameter. When renaming, keep the
            // property, key and IsNull names in step.
            this.AddAttributeInfo("Message", 2000, Type.GetType("System.String"));
            this.AddAttributeInfo("Parameter", 50, Type.GetType("System.String"));
        }
        #endregion Helper methods
        public ServiceLogItem() : base()
        {
            InitialiseAttributes();
            m_IsNull = new ServiceLogItemIsNull(this.Attributes);

        }
    }
 
}

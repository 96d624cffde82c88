/*
 * Describes a service with a description and a signature string, linked to one ServiceType through
 * a named association. ServiceLog rows point back to it through their Service association. The
 * constructor registers both string attributes and wraps the table in a ServiceIsNull. That helper
 * matters because the getters return null both for an unset value and for one that is not a
 * string.
 */
using System;

using Garvidor.Common.BaseEntities;
using System.ComponentModel;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    /// <summary>
    /// The ServiceType association carries 1 and true, matching ServiceType's 0-and-false
    /// declaration toward Service, and it is the only association with a typed property here.
    /// </summary>
    [PersistenceInfo("OBID", "SERVCE", "AXCENTRAL_NET")]
	[Garvidor.Common.BaseEntities.Association("Service", "ServiceLog", 0, AggregationType.Composition, false)]
	[Garvidor.Common.BaseEntities.Association("ServiceType", "ServiceType", 1, AggregationType.Composition, true)]
    [Serializable]
    public class Service : DocumentEntity
    {
     #region Associations
        public ServiceType ServiceType
        {
          set { this.Associated["ServiceType"].AsList.Replace(value); }
          // The cast throws InvalidCastException if the association holds any type other than
          // ServiceType.
          get { return (ServiceType)Associated["ServiceType"].AsObject; }
        }
		
		#endregion      
		#region Class Attribute
		/// <summary>
		/// Attribute: Service.Association class<br/>
		/// This Attribute field names of class
		/// associated with Administrator Entities
		/// </summary>
	  public static class Association
		{
			/// <summary>
			///  Association  
			/// </summary>
			public const string ServiceType      = "ServiceType";
		}		
		#endregion
		#region Class Attribute
		/// <summary>
		/// Attribute: Service.Attribute class<br/>
		/// This Attribute field names of class
		/// associated with Administrator Entities
		/// </summary>
	  public static class Attribute
		{
			/// <summary>
			/// Description    
			/// </summary>
			public const string Description      = "Description";
			/// <summary>
			/// Signature    
			/// </summary>
			public const string Signature            = "Signature";
		}		
		#endregion
        #region Fields 
        private ServiceIsNull m_IsNull;

        public ServiceIsNull IsNull
        { 
            get { return m_IsNull; }
        }
        #endregion Fields
      #region Properties (2)

         public string Description
        {
            set { Attributes["Description"].Value = value; }
            get { return Attributes["Description"].Value as string; }
        }

       public string Signature
        {
            set { Attributes["Signature"].Value = value; }
            // Read with as string, so a null or non-string stored value comes back as null.
            get { return Attributes["Signature"].Value as string; }
        }
        #endregion Properties

        
        #region Helper methods (1)

        /// <summary>
        /// These keys must match the ones ServiceIsNull reads.
        /// </summary>
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("Description", 50, Type.GetType("System.String"));
            this.AddAttributeInfo("Signature", 60, Type.GetType("System.String"));
        }
        #endregion Helper methods
        public Service() : base()
        {
            InitialiseAttributes();
            m_IsNull = new ServiceIsNull(this.Attributes);

        }
    }
 
}

/*
 * Defines a service type with an integer ID and a description held in the inherited attribute
 * table. Service instances reach their type through the ServiceType association, which this side
 * declares toward Service with 0 and false and exposes through no property. The constructor
 * registers both attributes and builds a ServiceTypeIsNull over the same table.
 */
using System;

using Garvidor.Common.BaseEntities;
using System.ComponentModel;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    [PersistenceInfo("OBID", "SVCTYP", "AXCENTRAL_NET")]
	[Association("ServiceType", "Service", 0, AggregationType.Composition, false)]
    [Serializable]
    public class ServiceType : DocumentEntity
    {
		#region Class Attribute
		/// <summary>
		/// Attribute: ServiceType.Attribute class<br/>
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
			/// ID    
			/// </summary>
			public const string ID            = "ID";
		}		
		#endregion
        #region Fields 
        private ServiceTypeIsNull m_IsNull;

        public ServiceTypeIsNull IsNull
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

       public int ID
        {
            set { Attributes["ID"].Value = value; }
            // The key here is upper-case ID, unlike Id in ServiceLogStatus. The getter unboxes and
            // throws NullReferenceException when the value is unset.
            get { return (int)Attributes["ID"].Value; }
        }
        #endregion Properties

        
        #region Helper methods (1)

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("Description", 50, Type.GetType("System.String"));
            // Registered as Int32 so the int cast in the getter matches what the setter stores.
            this.AddAttributeInfo("ID", 0, Type.GetType("System.Int32"));
        }
        #endregion Helper methods
        public ServiceType() : base()
        {
            InitialiseAttributes();
            m_IsNull = new ServiceTypeIsNull(this.Attributes);

        }
    }
 
}

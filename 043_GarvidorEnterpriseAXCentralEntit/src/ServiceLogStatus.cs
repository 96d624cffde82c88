/*
 * Defines a status that service log items refer to, with a numeric Id and a description stored in
 * the inherited attribute table. ServiceLogItem reaches a status through its ServiceLogStatus
 * association, and this side declares the reverse with 0 and false. The constructor registers both
 * attributes and builds a ServiceLogStatusIsNull over the same table.
 */
using System;

using Garvidor.Common.BaseEntities;
using System.ComponentModel;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    [PersistenceInfo("OBID", "SVLGST", "AXCENTRAL_NET")]
	[Association("ServiceLogStatus", "ServiceLogItem", 0, AggregationType.Composition, false)]
    [Serializable]
    public class ServiceLogStatus : DocumentEntity
    {
		#region Class Attribute
		/// <summary>
		/// Attribute: ServiceLogStatus.Attribute class<br/>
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
			/// Id    
			/// </summary>
			public const string Id            = "Id";
		}		
		#endregion
        #region Fields 
        private ServiceLogStatusIsNull m_IsNull;

        public ServiceLogStatusIsNull IsNull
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

       public int Id
        {
            set { Attributes["Id"].Value = value; }
            // Id is an ordinary attribute, and unboxing it throws NullReferenceException when
            // unset, so check IsNull.Id first.
            get { return (int)Attributes["Id"].Value; }
        }
        #endregion Properties

        
        #region Helper methods (1)

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("Description", 50, Type.GetType("System.String"));
            // Id is registered as Int32 with 0, matching the int cast in the getter.
            this.AddAttributeInfo("Id", 0, Type.GetType("System.Int32"));
        }
        #endregion Helper methods
        public ServiceLogStatus() : base()
        {
            InitialiseAttributes();
            m_IsNull = new ServiceLogStatusIsNull(this.Attributes);

        }
    }
 
}

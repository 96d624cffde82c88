/*
 * Holds a file attached to a service log item: a creation time and the raw bytes, both kept in the
 * inherited attribute table. ServiceLogItem reaches it through its ServiceLgItFil association,
 * which this side declares toward ServiceLogItem with 0 and false. The constructor registers the
 * two attributes and builds a ServiceLgItFilIsNull over the same table.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    [PersistenceInfo("OBID", "SVLGIF", "AXCENTRAL_NET")]
	[Association("ServiceLgItFil", "ServiceLogItem", 0, AggregationType.Composition, false)]
    [Serializable]
    public class ServiceLgItFil : DocumentEntity
    {
		#region Class Attribute
		/// <summary>
		/// Attribute: ServiceLgItFil.Attribute class<br/>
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
			/// FileContent    
			/// </summary>
			public const string FileContent            = "FileContent";
		}		
		#endregion
        #region Fields 
        private ServiceLgItFilIsNull m_IsNull;

        public ServiceLgItFilIsNull IsNull
        { 
            get { return m_IsNull; }
        }
        #endregion Fields
      #region Properties (2)

         public DateTime CreateDate
        {
            set { Attributes["CreateDate"].Value = value; }
            get { return (DateTime)this.Attributes["CreateDate"].Value; }
        }

       public byte[] FileContent
        {
            set { Attributes["FileContent"].Value = value; }
            // The as cast yields null for an unset value or for one that is not a byte array,
            // rather than throwing.
            get { return Attributes["FileContent"].Value as byte[]; }
        }
        #endregion Properties

        
        #region Helper methods (1)

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("CreateDate", 0, Type.GetType("System.DateTime"));
            // Type.GetType with System.Byte[] resolves the array type, so the attribute is typed
            // as a byte array and registered with 0.
            this.AddAttributeInfo("FileContent", 0, Type.GetType("System.Byte[]"));
        }
        #endregion Helper methods
        public ServiceLgItFil() : base()
        {
            InitialiseAttributes();
            m_IsNull = new ServiceLgItFilIsNull(this.Attributes);

        }
    }
 
}

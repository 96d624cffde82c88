/*
 * Defines a persisted entity that carries no attributes of its own and links a data type
 * definition to one queue definition. The constructor still runs the empty attribute registration
 * and builds an IsNull helper with nothing to test. The QueueDefinition property reads and
 * replaces the linked object through Associated.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Patterns.Persistence;
using Garvidor.Common.Patterns.Specification;

namespace Garvidor.Architectural.LorbeRex.Entities
{
    [Serializable()]
    [PersistenceInfo("OBID","DATQUE")]
    [AssociationAttribute("DataTypeDefQueueDef", "DataTypeDefinition", 1, AggregationType.None, false)]
    [AssociationAttribute("QueueDefinition", "QueueDefinition", 1, AggregationType.Composition, true)]
    public class DataTypeDefQueueDef : DocumentEntity
    {
        #region IsNull Implementation

        private DataTypeDefQueueDefIsNull m_IsNull;
        public DataTypeDefQueueDefIsNull IsNull {get {return m_IsNull;}} 
        #endregion
        
        #region Association & Attribute Constants
        
        #region Attribute Constants
        #endregion
        #region Association Constants
        
        public static class Association
        {
            public const string QueueDefinition = "QueueDefinition";
        }
        #endregion
        #endregion

        /// <summary>
        /// Registers nothing, so the Attributes table has no entries and the IsNull helper below
        /// exposes no properties.
        /// </summary>
        private void InitialiseAttributes()
        {
        }

        public DataTypeDefQueueDef()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new DataTypeDefQueueDefIsNull(this.Attributes);
        }

        public QueueDefinition QueueDefinition
        {
            get { return (QueueDefinition)this.Associated["QueueDefinition"].AsObject;  }
            // Replaces the linked queue through the association's list view. The getter casts the
            // single-object view back to QueueDefinition.
            set { this.Associated["QueueDefinition"].AsList.Replace(value); }
        }

    } // end of class DataTypeDefQueueDef

    #region DataTypeDefQueueDefIsNull Helper Class
    [Serializable()]
    public class DataTypeDefQueueDefIsNull : IsNullHelper
    {
        public DataTypeDefQueueDefIsNull(AttributeHashtable attributes) : base(attributes) {}
          
    }
    #endregion
}

/*
 * Holds one persisted link between a child workflow and its parent workflow, each stored as a
 * Guid. The constructor registers both attributes in the inherited Attributes collection and then
 * hands that collection to WFSnapshotIsNull. Each property reads or writes its value using the key
 * from the nested Attribute class.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    [PersistenceInfo("OBID", "WFSNAP", "WorkflowPackage")]
    public class WFSnapshot : DocumentEntity
    {
        #region IsNull
        private WFSnapshotIsNull m_IsNull;
        public WFSnapshotIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }
        #endregion
        
        // Initialise Attributes
    	private void InitialiseAttributes()
    	{
    		AddAttributeInfo("WFChild", 0, typeof(Guid));
    		AddAttributeInfo("WFParent", 0, typeof(Guid));
    	}


				/// <summary>
				/// InitialiseAttributes runs first so that both entries already exist when
				/// Attributes is passed to WFSnapshotIsNull.
				/// </summary>
				public WFSnapshot()
        {
					InitialiseAttributes();
					m_IsNull = new WFSnapshotIsNull(Attributes);
				}

        public Guid WFChild
        {
            get
            {
                return (Guid)Attributes[(string)Attribute.WFChild].Value;
            }

            set
            {
                Attributes[(string)Attribute.WFChild].Value = value;
            }
        }

        public Guid WFParent
        {
            get
            {
                return (Guid)Attributes[(string)Attribute.WFParent].Value;
            }

            set
            {
                Attributes[(string)Attribute.WFParent].Value = value;
            }
        }
        
        /// <summary>
        /// These constants are the keys the properties use to index Attributes, so they must stay
        /// equal to the literal names registered in InitialiseAttributes.
        /// </summary>
        public new static class Attribute
        {
            public const string WFChild = "WFChild";
            public const string WFParent = "WFParent";
        }


    }
}

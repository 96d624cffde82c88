/*
 * Holds a persisted group of workflow statuses: a code, a description, a display colour and the
 * list of WFStatus records that belong to it. The scalar values live in the inherited Attributes
 * collection, which the constructor fills before WFStatusGroupIsNull receives it. The status list
 * is read from the inherited Associated collection under the key that matches the class's
 * Association declaration.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    [PersistenceInfo("OBID", "WFSGRP", "WorkFlowPackage")]
    [Association("WFStatus", "WFStatus", 0, AggregationType.None, true)]
    public class WFStatusGroup : DocumentEntity
    {
        #region IsNull
        private WFStatusGroupIsNull m_IsNull;
        public WFStatusGroupIsNull IsNull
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
    		// The names registered here must match the constants in the nested Attribute class,
    		// because every property looks its value up by those constants.
    		AddAttributeInfo("Code", 10, typeof(string));
    		AddAttributeInfo("Description", 100, typeof(string));
    		AddAttributeInfo("HtmlColor", 50, typeof(string));
    	}

			
				public WFStatusGroup()
        {
					InitialiseAttributes();
					m_IsNull = new WFStatusGroupIsNull(Attributes);
				}

        public string Code
        {
            get
            {
                // The as-cast returns null instead of throwing when no string value is stored, and
                // Description and HtmlColor behave the same way.
                return Attributes[(string)Attribute.Code].Value as string;
            }

            set
            {
                Attributes[(string)Attribute.Code].Value = value;
            }
        }

        public string Description
        {
            get
            {
                return Attributes[(string)Attribute.Description].Value as string;
            }

            set
            {
                Attributes[(string)Attribute.Description].Value = value;
            }
        }

        public string HtmlColor
        {
            get
            {
                return Attributes[(string)Attribute.HtmlColor].Value as string;
            }

            set
            {
                Attributes[(string)Attribute.HtmlColor].Value = value;
            }
        }


        /// <summary>
        /// Read-only: the list is taken from Associated by the WFStatus key and cast to
        /// EntityList&lt;WFStatus&gt;, so callers work with that returned list object.
        /// </summary>
        public EntityList<WFStatus> WFStatus
        {
            get
            {
                return (EntityList<WFStatus>)Associated[(string)Association.WFStatus].AsList;
            }
        }
        
        
        public new static class Association
        {
            public const string WFStatus = "WFStatus";
        }
        public new static class Attribute
        {
            public const string Code = "Code";
            public const string Description = "Description";
            public const string HtmlColor = "HtmlColor";
        }
    }
}

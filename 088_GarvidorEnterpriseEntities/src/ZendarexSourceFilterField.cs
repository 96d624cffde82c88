/*
 * Describes one field that an ZendarexSourceFilterRule compares against: a document path, a field name
 * and a sequence number, each held in the base Attributes collection. A rule points at its field
 * through its own single-valued ZendarexSourceFilterField link. This class declares the reverse link
 * back to the rule but exposes no property for it. The constructor registers the three attributes
 * before building the IsNull helper, and the accessors look entries up by the nested Attribute
 * keys.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
    /// <summary> 
    ///A Field held in a ZendarexSourceFilterRule.
    /// </summary> 
    [Serializable]
    [PersistenceInfo("OBID", "ASRCFF")]
    [AssociationAttribute("ZendarexSourceFilterField", 
                          "ZendarexSourceFilterRule", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.Aggregation, 
                          false)]
    public class ZendarexSourceFilterField : DocumentEntity
    {
        private ZendarexSourceFilterFieldIsNull m_IsNull;
        public ZendarexSourceFilterFieldIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        /// <summary>
        /// DocPath gets size 300 and FieldName gets size 35. SeqNumber is an Int32 with size 0, and
        /// its getter unboxes it directly.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.DocPath, 300, typeof(System.String));
            AddAttributeInfo(Attribute.FieldName, 35, typeof(System.String));
            AddAttributeInfo(Attribute.SeqNumber, 0, typeof(System.Int32));
        }

        public ZendarexSourceFilterField()
        { 
            InitialiseAttributes();
            m_IsNull = new ZendarexSourceFilterFieldIsNull(base.Attributes);
        }

        #region Attributes

        /// <summary>
        /// The document path referencing the prefercode to filter against (eg. assessment.events[].LabourPreferences.Manual.RStripPOverlapManual)
        /// </summary>
        public System.String DocPath
        {
            get
            {
                return base.Attributes[Attribute.DocPath].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.DocPath].Value = value;                
            }
        }

        /// <summary>
        /// Used for further information on this Field and to describe enums
        /// </summary>
        public System.String FieldName
        {
            get
            {
                return base.Attributes[Attribute.FieldName].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.FieldName].Value = value;                
            }
        }

        /// <summary>
        /// To define the order the fields in the ZendarexSourceFilterRule are used for comparison
        /// </summary>
        public System.Int32 SeqNumber
        {
            get
            {
                // SeqNumber is only stored in this class; nothing here sorts fields by it. A null
                // Value makes this cast throw NullReferenceException rather than yield 0.
                return (System.Int32)base.Attributes[Attribute.SeqNumber].Value;
            }
            set
            {
                base.Attributes[Attribute.SeqNumber].Value = value;                
            }
        }
        #endregion

        #region Attribute Names
        
        public static class Attribute
        {
            public const string DocPath = "DocPath";
            public const string FieldName = "FieldName";
            public const string SeqNumber = "SeqNumber";
        }
        #endregion        
    }
}

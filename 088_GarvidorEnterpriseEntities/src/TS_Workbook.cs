/*
 * Entity with five values, Active, Code, Description, FilterType and Name, kept as named entries
 * in the inherited Attributes collection and exposed through typed properties. Unlike the other
 * TS_ entities here, it carries two AssociationAttribute entries: one pairs it with TS_Dashboard
 * and one with AEEBusRole_Workbook, both using composition aggregation. The constructor registers
 * the five entries before building the TS_WorkbookIsNull helper over the collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "TSVWBK", "DASHBOARD_NET")]
    [Serializable()]
    [AssociationAttribute( "TS_Workbook" , "TS_Dashboard" , 0 , AggregationType.Composition , false)]
    [AssociationAttribute( "TS_Workbook" , "AEEBusRole_Workbook" , 0 , AggregationType.Composition , false)]
    public class TS_Workbook : DocumentEntity
    {
        public static class Attribute
        {
            public const string Active = "Active";
            public const string Code = "Code";
            public const string Description = "Description";
            public const string FilterType = "FilterType";
            public const string Name = "Name";            
        }

        private TS_WorkbookIsNull m_IsNull;
        public TS_WorkbookIsNull IsNull
        {
            get { return m_IsNull;}
        }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo(Attribute.Active , 0 , typeof(Boolean));
            this.AddAttributeInfo(Attribute.Code , 20 , typeof(String));
            this.AddAttributeInfo(Attribute.Description , 200 , typeof(String));
            // FilterType is the only numeric entry and, like Active, is registered with size 0;
            // the three strings use 20, 200 and 200.
            this.AddAttributeInfo(Attribute.FilterType , 0 , typeof(Int32));
            this.AddAttributeInfo(Attribute.Name , 200 , typeof(String));            
        }

        public TS_Workbook() : base()
        {
            this.InitialiseAttributes();
            m_IsNull = new TS_WorkbookIsNull(Attributes);            
        }

        public bool Active
        {
            get { return (bool)Attributes[Attribute.Active].Value;}
            set { Attributes[Attribute.Active].Value = value;}
        }

        public String Code
        {
            get { return Attributes[Attribute.Code].Value as String;}
            set { Attributes[Attribute.Code].Value = value;}
        }

        public String Description
        {
            get { return Attributes[Attribute.Description].Value as String;}
            set { Attributes[Attribute.Description].Value = value;}
        }

        public int FilterType
        {
            // This unboxes the stored value, so an entry holding null or anything other than a
            // boxed int throws, unlike the string getters, which return null.
            get { return (int)Attributes[Attribute.FilterType].Value;}
            set { Attributes[Attribute.FilterType].Value = value;}
        }

        public String Name
        {
            get { return Attributes[Attribute.Name].Value as String;}
            set { Attributes[Attribute.Name].Value = value;}
        }
        
    }
}

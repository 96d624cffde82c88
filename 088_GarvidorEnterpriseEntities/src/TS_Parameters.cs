/*
 * Entity with a Boolean flag, two Int32 values, ParameterType and TOrder, and a string Value, all
 * held as named entries in the inherited Attributes collection. The constructor registers the four
 * entries before creating the TS_ParametersIsNull helper over that collection, and each property
 * is a typed view onto one entry.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "TSVPAR", "DASHBOARD_NET")]
    [Serializable()]
    [AssociationAttribute( "TS_Parameters" , "AEEBusRole_Workbook" , 0 , AggregationType.Composition , false)]
    public class TS_Parameters : DocumentEntity
    {
        public static class Attribute
        {
            public const string Active = "Active";
            public const string ParameterType = "ParameterType";
            public const string TOrder = "TOrder";
            /// <summary>
            /// This constant names an attribute. Inside the class it is reached as Attribute.Value,
            /// which keeps it apart both from the Value member of each attribute entry and from the
            /// Value property declared further down.
            /// </summary>
            public const string Value = "Value";            
        }

        private TS_ParametersIsNull m_IsNull;
        public TS_ParametersIsNull IsNull
        {
            get { return m_IsNull;}
        }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo(Attribute.Active , 0 , typeof(Boolean));
            this.AddAttributeInfo(Attribute.ParameterType , 0 , typeof(Int32));
            this.AddAttributeInfo(Attribute.TOrder , 0 , typeof(Int32));
            this.AddAttributeInfo(Attribute.Value , 100 , typeof(String));            
        }

        public TS_Parameters() : base()
        {
            this.InitialiseAttributes();
            m_IsNull = new TS_ParametersIsNull(Attributes);            
        }

        public bool Active
        {
            get { return (bool)Attributes[Attribute.Active].Value;}
            set { Attributes[Attribute.Active].Value = value;}
        }

        public int ParameterType
        {
            // The setter always boxes an int, so the cast round-trips; a long or short placed in
            // the entry by other means would make it throw InvalidCastException.
            get { return (int)Attributes[Attribute.ParameterType].Value;}
            set { Attributes[Attribute.ParameterType].Value = value;}
        }

        public int TOrder
        {
            get { return (int)Attributes[Attribute.TOrder].Value;}
            set { Attributes[Attribute.TOrder].Value = value;}
        }

        public String Value
        {
            get { return Attributes[Attribute.Value].Value as String;}
            set { Attributes[Attribute.Value].Value = value;}
        }
        
    }
}

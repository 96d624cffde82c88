/*
 * Defines a persisted record for one extra form field: its code, control type, data type, name,
 * label, stored value, metadata text and sequence number, plus a link to the owning company role.
 * The constructor registers each field's name, size and type in the base attribute collection and
 * then builds the IsNull wrapper over that same collection. Every property reads or writes that
 * collection by the same string key, and the nested constant classes repeat those keys for
 * callers.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID","ADTFLD","WORKFLOWPACKAGE_NET" )]
	[AssociationAttribute("Company","AeeBusRole",1,AggregationType.Composition, true)]
    public class AdditionalFields
    : DocumentEntity
    {
        private AdditionalFieldsIsNull m_IsNull;
        public AdditionalFieldsIsNull IsNull
        {
            get { return m_IsNull; }
        }


        /// <summary>
        /// Registers each stored field with a size and a type. Strings carry their size (MetaData
        /// allows 1500, DataValue 100 and the rest 40), while Int32 fields use 0. The first
        /// argument must match both the key the property uses and the Attribute constant.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo("Code", 0, typeof(Int32));
            AddAttributeInfo("ControlType", 40, typeof(String));
            AddAttributeInfo("DataValue", 100, typeof(String));
            AddAttributeInfo("FieldDataType", 40, typeof(String));
            AddAttributeInfo("FieldName", 40, typeof(String));
            AddAttributeInfo("LabelText", 40, typeof(String));
            AddAttributeInfo("MetaData", 1500, typeof(String));
            AddAttributeInfo("SequenceNumber", 0, typeof(Int32));
        }

        public AdditionalFields()
        {
            InitialiseAttributes();
            // Runs only after every attribute has been registered, so the wrapper is built over
            // the full set of entries.
            m_IsNull = new AdditionalFieldsIsNull(this.Attributes);
        }
		
        public Int32 Code
        {
            // This is an unboxing cast, so reading it throws instead of returning 0 if the stored
            // Value is null or is not an Int32.
            get { return  ((Int32) Attributes["Code"].Value); }
            set { Attributes["Code"].Value = value; }
        }
		
        public String ControlType
        {
            get { return  (Attributes["ControlType"].Value as String); }
            set { Attributes["ControlType"].Value = value; }
        }
		
        public String DataValue
        {
            get { return  (Attributes["DataValue"].Value as String); }
            set { Attributes["DataValue"].Value = value; }
        }
		
        public String FieldDataType
        {
            get { return  (Attributes["FieldDataType"].Value as String); }
            set { Attributes["FieldDataType"].Value = value; }
        }
		
        public String FieldName
        {
            get { return  (Attributes["FieldName"].Value as String); }
            set { Attributes["FieldName"].Value = value; }
        }
		
        public String LabelText
        {
            get { return  (Attributes["LabelText"].Value as String); }
            set { Attributes["LabelText"].Value = value; }
        }
		
        public String MetaData
        {
            get { return  (Attributes["MetaData"].Value as String); }
            set { Attributes["MetaData"].Value = value; }
        }
		
        public Int32 SequenceNumber
        {
            get { return  ((Int32) Attributes["SequenceNumber"].Value); }
            set { Attributes["SequenceNumber"].Value = value; }
        }
		
        public AeeBusRole Company
        {
            // The link is written through AsList.Replace but read back as a single object through
            // AsObject.
            get { return ( (AeeBusRole) (Associated["Company"].AsObject) ); }
            set { Associated["Company"].AsList.Replace(value);}
        }
				
		#region Associations name constants

		// Associations
		public static class Association
		{
			public const string Company="Company";
		}

		#endregion
				#region Attribute name constants

		// Attributes
		public static class Attribute
		{
			public const string Code="Code";
			public const string ControlType="ControlType";
			public const string DataValue="DataValue";
			public const string FieldDataType="FieldDataType";
			public const string FieldName="FieldName";
			public const string LabelText="LabelText";
			public const string MetaData="MetaData";
			public const string SequenceNumber="SequenceNumber";
		}
		#endregion

    }

}

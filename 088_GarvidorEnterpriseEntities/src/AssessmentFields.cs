/*
 * Typed entity for an assessment field, storing every value in the base class's Attributes
 * collection under a string key. The constructor registers each key with a type, and each property
 * reads and writes its entry by that key. The IsNull helper is built over the same collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{ 
	[Serializable]
	[PersistenceInfo("OBID", "ASMFLD", "WORKFLOWPACKAGE_NET")]
	[Versioned]
	[Association("AssessmentFields", "Assessment", 1, AggregationType.None, false)]
	public class AssessmentFields : DocumentEntity
	{
		private AssessmentFieldsIsNull m_IsNull;
		public AssessmentFieldsIsNull IsNull
		{
			get{return m_IsNull;}
		}
		
		/// <summary>
		/// Every property indexes Attributes by one of these names, so each key must be registered
		/// here before the first access.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 0, typeof(int));
			AddAttributeInfo("ControlType", 40, typeof(string));
			AddAttributeInfo("DataValue", 100, typeof(string));
			AddAttributeInfo("FieldDataType", 40, typeof(string));
			AddAttributeInfo("FieldName", 40, typeof(string));
			AddAttributeInfo("LabelText", 40, typeof(string));
			AddAttributeInfo("MetaData", 1500, typeof(string));
			AddAttributeInfo("SequenceNumber", 0, typeof(int));
		}

		public AssessmentFields() : base()
		{
			InitialiseAttributes();
			// Runs after InitialiseAttributes, so the collection given to IsNull already holds
			// every registered key.
			m_IsNull = new AssessmentFieldsIsNull(Attributes);
		}

		public int Code
		{
			// The unboxing cast throws if the stored Value is null or is not an int.
			get { return (int)Attributes["Code"].Value; }
			set { Attributes["Code"].Value = value; }
		}

		public string ControlType
		{
			// The "as" cast yields null when the stored value is null or not a string.
			get { return Attributes["ControlType"].Value as string; }
			set { Attributes["ControlType"].Value = value; }
		}

		public string DataValue
		{
			get { return Attributes["DataValue"].Value as string; }
			set { Attributes["DataValue"].Value = value; }
		}

		public string FieldDataType
		{
			get { return Attributes["FieldDataType"].Value as string; }
			set { Attributes["FieldDataType"].Value = value; }
		}

		public string FieldName
		{
			get { return Attributes["FieldName"].Value as string; }
			set { Attributes["FieldName"].Value = value; }
		}

		public string LabelText
		{
			get { return Attributes["LabelText"].Value as string; }
			set { Attributes["LabelText"].Value = value; }
		}

		public string MetaData
		{
			get { return Attributes["MetaData"].Value as string; }
			set { Attributes["MetaData"].Value = value; }
		}

		public int SequenceNumber
		{
			get { return (int)Attributes["SequenceNumber"].Value; }
			set { Attributes["SequenceNumber"].Value = value; }
		}

		/// <summary>
		/// These constants repeat the registered key literals, so renaming a key means changing it
		/// here, in InitialiseAttributes and in its property.
		/// </summary>
		public static class Attribute
		{
			public const string Code = "Code";
			public const string ControlType = "ControlType";
			public const string DataValue = "DataValue";
			public const string FieldDataType = "FieldDataType";
			public const string FieldName = "FieldName";
			public const string LabelText = "LabelText";
			public const string MetaData = "MetaData";
			public const string SequenceNumber = "SequenceNumber";
		}
	}
}

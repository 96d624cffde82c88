/*
 * Defines a persistable child record of a PreAssessment that holds one generic field entry as
 * name-keyed attributes: a code, a sequence number and text for the control type, data value, data
 * type, field name, label and metadata. The constructor registers those attributes and then wraps
 * the collection in an IsNull companion; typed properties read and write entries by key, and the
 * PreAssessment property reaches the owning record through the inherited Associated collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	///   <para>
	/// Detail field level data to contain candidate data that can be used to inform user
	/// about the available data in the next Create window. Also, has a generic structure
	/// to allow the retreival of data at different points of assessor entry.
	/// </para>
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID","PASFLD","DSL_NET")]
	[AssociationAttribute("PreAssessment","PreAssessment",1,AggregationType.Composition,true)]
	public class PreAssessmentFields : DocumentEntity 
	{
		PreAssessmentFieldsIsNull m_IsNull;
		public PreAssessmentFieldsIsNull IsNull
		{
			get{return m_IsNull;}
		}

		/// <summary>
		/// Only PCode and PSequenceNumber are Int32; every other entry is a string, so the data
		/// value and its declared data type are both kept as text, and nothing in this class
		/// converts PDataValue according to PFieldDataType.
		/// </summary>
		void InitialiseAttributes()
		{
			AddAttributeInfo("PCode",0,typeof(System.Int32));
			AddAttributeInfo("PControlType",40,typeof(string));
			AddAttributeInfo("PDataValue",100,typeof(string));
			AddAttributeInfo("PFieldDataType",40,typeof(string));
			AddAttributeInfo("PFieldName",40,typeof(string));
			AddAttributeInfo("PLabelText",40,typeof(string));
			AddAttributeInfo("PMetaData",500,typeof(string));
			AddAttributeInfo("PSequenceNumber",0,typeof(System.Int32));
		}

		public PreAssessmentFields()
		{
			InitialiseAttributes();

			m_IsNull=new PreAssessmentFieldsIsNull(Attributes);
		}

		public System.Int32 PCode
		{
			get{return (System.Int32)Attributes["PCode"].Value;}
			set{Attributes["PCode"].Value = value;}
		}

		public string PControlType
		{
			get{return Attributes["PControlType"].Value as string;}
			set{Attributes["PControlType"].Value=value;}
		}

		public string PDataValue
		{
			get{return Attributes["PDataValue"].Value as string;}
			set{Attributes["PDataValue"].Value=value;}
		}

		public string PFieldDataType
		{
			get{return Attributes["PFieldDataType"].Value as string;}
			set{Attributes["PFieldDataType"].Value=value;}
		}

		public string PFieldName
		{
			get{return Attributes["PFieldName"].Value as string;}
			set{Attributes["PFieldName"].Value=value;}
		}

		public string PLabelText
		{
			get{return Attributes["PLabelText"].Value as string;}
			set{Attributes["PLabelText"].Value=value;}
		}

		public string PMetaData
		{
			get{return Attributes["PMetaData"].Value as string;}
			set{Attributes["PMetaData"].Value=value;}
		}

		/// <summary>
		/// Unboxes an Int32 directly, so a slot holding null throws rather than reading as 0.
		/// </summary>
		public System.Int32 PSequenceNumber
		{
			get{return (System.Int32)Attributes["PSequenceNumber"].Value;}
			set{Attributes["PSequenceNumber"].Value = value;}
		}

		/// <summary>
		/// Back-reference to the owning PreAssessment: the getter casts the association's single
		/// object, and the setter replaces it through the list view, the same pattern as
		/// PreAssessment.WorkProvider.
		/// </summary>
		public PreAssessment PreAssessment
		{
			get {return (PreAssessment)Associated["PreAssessment"].AsObject;}
			set {Associated["PreAssessment"].AsList.Replace(value);}
		}

		public static class Association
		{
			public const string PreAssessment="PreAssessment";
		}

		public static class Attribute
		{
			public const string PCode="PCode";
			public const string PControlType="PControlType";
			public const string PDataValue="PDataValue";
			public const string PFieldDataType="PFieldDataType";
			public const string PFieldName="PFieldName";
			public const string PLabelText="PLabelText";
			public const string PMetaData="PMetaData";
			public const string PSequenceNumber="PSequenceNumber";
		}


	}
}

/*
 * Defines a persistable child record of a PreAssessment holding one contact's name parts, address
 * lines, post code, email addresses, telephone numbers, comments and a contact type, all in the
 * inherited name-keyed attribute collection. The constructor registers the attributes and then
 * builds the IsNull companion over them; each property reads or writes one entry by its string
 * key, and the PreAssessment property links back to the owner through Associated.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	///   <para>
	/// Contact address for sending / downloading analysis information.
	/// </para>
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID","PCNTDT","DSL_NET")]
	[AssociationAttribute("PreAssessment","PreAssessment",1,AggregationType.Composition,true)]
	public class PreContactDetails : DocumentEntity 
	{
		PreContactDetailsIsNull m_IsNull;
		public PreContactDetailsIsNull IsNull
		{
			get{return m_IsNull;}
		}

		/// <summary>
		/// PContactType is the only non-string entry and passes 0; every string entry passes a
		/// positive number, with PLine01 given 500 while PLine02 to PLine04 get 45 each.
		/// </summary>
		void InitialiseAttributes()
		{
			AddAttributeInfo("PComments",1000,typeof(string));
			AddAttributeInfo("PContactType",0,typeof(ContactTypeEnum));
			AddAttributeInfo("PEmailAddress1",100,typeof(string));
			AddAttributeInfo("PEmailAddress2",100,typeof(string));
			AddAttributeInfo("PForename",45,typeof(string));
			AddAttributeInfo("PLegalCertificate",20,typeof(string));
			AddAttributeInfo("PLine01",500,typeof(string));
			AddAttributeInfo("PLine02",45,typeof(string));
			AddAttributeInfo("PLine03",45,typeof(string));
			AddAttributeInfo("PLine04",45,typeof(string));
			AddAttributeInfo("PName",100,typeof(string));
			AddAttributeInfo("PPostCode",8,typeof(string));
			AddAttributeInfo("PSurname",45,typeof(string));
			AddAttributeInfo("PTelBusiness",18,typeof(string));
			AddAttributeInfo("PTelFax",18,typeof(string));
			AddAttributeInfo("PTelHome",18,typeof(string));
			AddAttributeInfo("PTelMobile",18,typeof(string));
			AddAttributeInfo("PTelOther",18,typeof(string));
			AddAttributeInfo("PTitle",20,typeof(string));
		}

		/// <summary>
		/// Attributes are registered before the IsNull companion is built, so it is handed the
		/// fully populated collection.
		/// </summary>
		public PreContactDetails()
		{
			InitialiseAttributes();

			m_IsNull=new PreContactDetailsIsNull(Attributes);
		}

		/// <summary>
		/// All string properties here use 'as string', returning null for an empty or non-string
		/// slot instead of throwing; only PContactType casts directly.
		/// </summary>
		public string PComments
		{
			get{return Attributes["PComments"].Value as string;}
			set{Attributes["PComments"].Value=value;}
		}

		/// <summary>
		/// Unboxes to ContactTypeEnum; a null slot throws NullReferenceException, and a boxed value
		/// of a type other than the enum or its underlying integral type throws
		/// InvalidCastException.
		/// </summary>
		public ContactTypeEnum PContactType
		{
			get{return (ContactTypeEnum)Attributes["PContactType"].Value;}
			set{Attributes["PContactType"].Value = value;}
		}

		public string PEmailAddress1
		{
			get{return Attributes["PEmailAddress1"].Value as string;}
			set{Attributes["PEmailAddress1"].Value=value;}
		}

		public string PEmailAddress2
		{
			get{return Attributes["PEmailAddress2"].Value as string;}
			set{Attributes["PEmailAddress2"].Value=value;}
		}

		public string PForename
		{
			get{return Attributes["PForename"].Value as string;}
			set{Attributes["PForename"].Value=value;}
		}

		public string PLegalCertificate
		{
			get{return Attributes["PLegalCertificate"].Value as string;}
			set{Attributes["PLegalCertificate"].Value=value;}
		}

		public string PLine01
		{
			get{return Attributes["PLine01"].Value as string;}
			set{Attributes["PLine01"].Value=value;}
		}

		public string PLine02
		{
			get{return Attributes["PLine02"].Value as string;}
			set{Attributes["PLine02"].Value=value;}
		}

		public string PLine03
		{
			get{return Attributes["PLine03"].Value as string;}
			set{Attributes["PLine03"].Value=value;}
		}

		public string PLine04
		{
			get{return Attributes["PLine04"].Value as string;}
			set{Attributes["PLine04"].Value=value;}
		}

		public string PName
		{
			get{return Attributes["PName"].Value as string;}
			set{Attributes["PName"].Value=value;}
		}

		public string PPostCode
		{
			get{return Attributes["PPostCode"].Value as string;}
			set{Attributes["PPostCode"].Value=value;}
		}

		public string PSurname
		{
			get{return Attributes["PSurname"].Value as string;}
			set{Attributes["PSurname"].Value=value;}
		}

		public string PTelBusiness
		{
			get{return Attributes["PTelBusiness"].Value as string;}
			set{Attributes["PTelBusiness"].Value=value;}
		}

		public string PTelFax
		{
			get{return Attributes["PTelFax"].Value as string;}
			set{Attributes["PTelFax"].Value=value;}
		}

		public string PTelHome
		{
			get{return Attributes["PTelHome"].Value as string;}
			set{Attributes["PTelHome"].Value=value;}
		}

		public string PTelMobile
		{
			get{return Attributes["PTelMobile"].Value as string;}
			set{Attributes["PTelMobile"].Value=value;}
		}

		public string PTelOther
		{
			get{return Attributes["PTelOther"].Value as string;}
			set{Attributes["PTelOther"].Value=value;}
		}

		public string PTitle
		{
			get{return Attributes["PTitle"].Value as string;}
			set{Attributes["PTitle"].Value=value;}
		}

		/// <summary>
		/// Same association pattern as PreAssessmentFields.PreAssessment: the getter casts AsObject
		/// and the setter calls Replace on AsList, both keyed by the literal that matches the
		/// class-level AssociationAttribute and the Association constant.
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

		/// <summary>
		/// Constants mirror the registration keys one to one; the accessors use their own literals,
		/// so renaming a key means editing the registration, the property and this constant
		/// together.
		/// </summary>
		public static class Attribute
		{
			public const string PComments="PComments";
			public const string PContactType="PContactType";
			public const string PEmailAddress1="PEmailAddress1";
			public const string PEmailAddress2="PEmailAddress2";
			public const string PForename="PForename";
			public const string PLegalCertificate="PLegalCertificate";
			public const string PLine01="PLine01";
			public const string PLine02="PLine02";
			public const string PLine03="PLine03";
			public const string PLine04="PLine04";
			public const string PName="PName";
			public const string PPostCode="PPostCode";
			public const string PSurname="PSurname";
			public const string PTelBusiness="PTelBusiness";
			public const string PTelFax="PTelFax";
			public const string PTelHome="PTelHome";
			public const string PTelMobile="PTelMobile";
			public const string PTelOther="PTelOther";
			public const string PTitle="PTitle";
		}


	}
}

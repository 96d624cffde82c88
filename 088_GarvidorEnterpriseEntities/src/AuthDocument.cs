/*
 * Defines an entity with a code and a description, both kept in its base class's keyed Attributes
 * collection, plus persistence and association metadata. The constructor registers both attributes
 * before building the null-state helper from that collection.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "AUTDOC", "ADMIN_NET")]
    [Serializable]
    [Association("AuthDocument", "CmpReasonDocument", 1, AggregationType.ToOne)]
	[Association("AuthDocument", "Authorisation", 1, AggregationType.ToOne)]
	public class AuthDocument : DocumentEntity
	{
		AuthDocumentIsNull m_IsNull;
		/// <summary>
		/// Hides the base IsNull with the helper typed for this entity.
		/// </summary>
		public new AuthDocumentIsNull IsNull
		{
			get{return m_IsNull;}
		}

		void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 5, typeof(string));
			AddAttributeInfo("Description", 80, typeof(string));
		}

		public AuthDocument() : base()
		{
			InitialiseAttributes();
			// Runs after InitialiseAttributes, so Attributes already holds both entries when
			// passed.
			m_IsNull = new AuthDocumentIsNull(Attributes);
		}

		
		public static class Attribute
		{
			public const string Code = "Code";
			public const string Description = "Description";
		}
		
		public string  Code 
		{
			// Yields null when the stored value is not a string.
			get { return Attributes["Code"].Value as string; }
			set { Attributes["Code"].Value = value; }
		}

		public string  Description 
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

	}
}

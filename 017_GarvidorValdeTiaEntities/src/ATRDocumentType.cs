/*
 * Persistent lookup record for a document type, holding a code, a description and an enabled flag.
 * The constructor registers the three attributes, giving the two strings second arguments of 5 and
 * 80 and the flag 0, then builds the IsNull helper over the same collection. No association
 * property is exposed. ATRDocByCompany entries that use a type are reached from the
 * ATRDocByCompany side.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRDocumentType.
	/// </summary>
	[PersistenceInfo("OBID", "ATDCTP", "ValdeTia")]
	[AssociationAttribute("ATRDocumentType", "ATRDocByCompany", 0, AggregationType.Composition, false)]
	[Serializable]
	public class ATRDocumentType : DocumentEntity
	{
		#region Attributes and Associations

		public static class Attribute
		{
			public const string Code = "Code"; // type: string
			public const string Description = "Description"; // type: string
			public const string Enabled = "Enabled"; // type: bool
		} // Attribute

		private ATRDocumentTypeIsNull m_IsNull;
		public ATRDocumentTypeIsNull IsNull { get { return m_IsNull; } }


		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.Code, 5, typeof(string));
			base.AddAttributeInfo(Attribute.Description, 80, typeof(string));
			base.AddAttributeInfo(Attribute.Enabled, 0, typeof(bool));
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRDocumentType()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ATRDocumentTypeIsNull(this.Attributes);
		} // ATRDocumentType

		#endregion Constructor

		public string Code
		{
			set { Attributes[Attribute.Code].Value = value; }
			// The as-cast returns null both when the value is unset and when it is not a string,
			// so a null Code does not tell which case applies.
			get { return Attributes[Attribute.Code].Value as string; }
		}

		public string Description
		{
			set { Attributes[Attribute.Description].Value = value; }
			get { return Attributes[Attribute.Description].Value as string; }
		}

		public bool Enabled
		{
			set { Attributes[Attribute.Enabled].Value = value; }
			get { return (bool)Attributes[Attribute.Enabled].Value; }
		}


	} // class ATRDocumentType
} // namespace

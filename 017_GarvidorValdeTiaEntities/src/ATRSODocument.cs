/*
 * Persistent link that attaches one document to a service order. It points to exactly one
 * ATRServiceOrder and one ATRDocByCompany setting, and it stores the key of an attachment header.
 * Both associations are exposed as properties, and their reverse ends are declared on
 * ATRServiceOrder and ATRDocByCompany without accessors.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRSODocument.
	/// </summary>
	[PersistenceInfo("OBID", "ATSODC", "ValdeTia")]
	[AssociationAttribute("ATRDocByCompany", "ATRDocByCompany", 1, AggregationType.Composition, true)]
	[AssociationAttribute("ATRServiceOrder", "ATRServiceOrder", 1, AggregationType.Composition, true)]
	[Serializable]
	public class ATRSODocument : DocumentEntity
	{
		#region Attributes and Associations

		public static class Attribute
		{
			public const string AttachmentHeader_FK = "AttachmentHeader_FK"; // type: Guid
		} // Attribute

		public static class Association
		{
			public const string ATRDocByCompany = "ATRDocByCompany"; // type: Composition
			public const string ATRServiceOrder = "ATRServiceOrder"; // type: Composition
		} // Association

		private ATRSODocumentIsNull m_IsNull;
		public ATRSODocumentIsNull IsNull { get { return m_IsNull; } }


		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.AttachmentHeader_FK, 0, typeof(Guid));
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRSODocument()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ATRSODocumentIsNull(this.Attributes);
		} // ATRSODocument

		#endregion Constructor

		public Guid AttachmentHeader_FK
		{
			set { Attributes[Attribute.AttachmentHeader_FK].Value = value; }
			// Unboxes to Guid, so an unset attachment key throws here rather than returning
			// Guid.Empty.
			get { return (Guid)Attributes[Attribute.AttachmentHeader_FK].Value; }
		}

		public ATRDocByCompany ATRDocByCompany
		{
			// The two associations are set independently, and this class does not check that they
			// agree with each other.
			set { Associated[Association.ATRDocByCompany].AsList.Replace(value); }
			get { return (ATRDocByCompany)Associated[Association.ATRDocByCompany].AsObject; }
		}

		public ATRServiceOrder ATRServiceOrder
		{
			set { Associated[Association.ATRServiceOrder].AsList.Replace(value); }
			get { return (ATRServiceOrder)Associated[Association.ATRServiceOrder].AsObject; }
		}


	} // class ATRSODocument
} // namespace

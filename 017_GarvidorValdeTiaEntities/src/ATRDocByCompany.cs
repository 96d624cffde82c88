/*
 * Persistent setting that ties one ATRDocumentType to a business-role key and records whether that
 * document type is enabled and mandatory. The constructor registers its three attributes by name
 * and type, and each typed property reads or writes the matching entry of the inherited Attributes
 * collection. Only the link to ATRDocumentType, flagged 1 and true, is exposed as a property. The
 * reverse declaration on ATRDocumentType and the link toward ATRSODocument are both flagged 0 and
 * false and have no accessor here.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	/// <summary>
	/// Summary description for ATRDocByCompany.
	/// </summary>
	[PersistenceInfo("OBID", "ATDBCP", "ValdeTia")]
	[AssociationAttribute("ATRDocumentType", "ATRDocumentType", 1, AggregationType.Composition, true)]
	[AssociationAttribute("ATRDocByCompany", "ATRSODocument", 0, AggregationType.Composition, false)]
	[Serializable]
	public class ATRDocByCompany : DocumentEntity
	{
		#region Attributes and Associations

		public static class Attribute
		{
			public const string AeeBusRole_FK = "AeeBusRole_FK"; // type: Guid
			public const string Enabled = "Enabled"; // type: bool
			public const string Mandatory = "Mandatory"; // type: bool
		} // Attribute

		public static class Association
		{
			public const string ATRDocumentType = "ATRDocumentType"; // type: Composition
		} // Association

		private ATRDocByCompanyIsNull m_IsNull;
		public ATRDocByCompanyIsNull IsNull { get { return m_IsNull; } }


		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.AeeBusRole_FK, 0, typeof(Guid));
			base.AddAttributeInfo(Attribute.Enabled, 0, typeof(bool));
			base.AddAttributeInfo(Attribute.Mandatory, 0, typeof(bool));
		} // InitialiseAttributes

		#endregion Attributes and Associations

		#region Constructor
		public ATRDocByCompany()
			: base()
		{
			// Registers the attributes first, so the collection already holds them when the IsNull
			// helper receives it and when properties index it by name.
			InitialiseAttributes();
			m_IsNull = new ATRDocByCompanyIsNull(this.Attributes);
		} // ATRDocByCompany

		#endregion Constructor

		public Guid AeeBusRole_FK
		{
			set { Attributes[Attribute.AeeBusRole_FK].Value = value; }
			// The cast unboxes the stored value, so reading a value-type property whose Value is
			// null throws; test IsNull first.
			get { return (Guid)Attributes[Attribute.AeeBusRole_FK].Value; }
		}

		public bool Enabled
		{
			set { Attributes[Attribute.Enabled].Value = value; }
			get { return (bool)Attributes[Attribute.Enabled].Value; }
		}

		public bool Mandatory
		{
			set { Attributes[Attribute.Mandatory].Value = value; }
			get { return (bool)Attributes[Attribute.Mandatory].Value; }
		}

		public ATRDocumentType ATRDocumentType
		{
			// The setter replaces the contents of the association's list form, and the getter
			// casts its single-object form back to ATRDocumentType.
			set { Associated[Association.ATRDocumentType].AsList.Replace(value); }
			get { return (ATRDocumentType)Associated[Association.ATRDocumentType].AsObject; }
		}


	} // class ATRDocByCompany
} // namespace

/*
 * Defines a stored code-and-description lookup entry. Its two string fields are registered by name
 * in the inherited attribute collection and read back through as casts, which give null instead of
 * throwing. The constructor registers the fields before building the IsNull helper, and the nested
 * Attribute class holds the keys.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{ 
	#region Entity

	/// <summary>
	/// Five links, under the roles SubSerie, NFPNumber, Model, FiscalOperation and Serie, all point
	/// at InvoiceParameters with multiplicity 0 and false; none is exposed as a property or an
	/// Association constant here.
	/// </summary>
	[PersistenceInfo("OBID", "INFDAT", "INVOICE_NET")]
	[AssociationAttribute("SubSerie", "InvoiceParameters", 0, AggregationType.Composition, false)]
	[AssociationAttribute("NFPNumber", "InvoiceParameters", 0, AggregationType.Composition, false)]
	[AssociationAttribute("Model", "InvoiceParameters", 0, AggregationType.Composition, false)]
	[AssociationAttribute("FiscalOperation", "InvoiceParameters", 0, AggregationType.Composition, false)]
	[AssociationAttribute("Serie", "InvoiceParameters", 0, AggregationType.Composition, false)]
	[System.Serializable()]
	public class InvoiceFieldAttribute : DocumentEntity
	{
		#region Private Variables

		private InvoiceFieldAttributeIsNull m_IsNull;

		#endregion

		#region Is Null Class Property

		/// <summary>
		/// Returns an instance of the Is Null class.
		/// </summary>
		public InvoiceFieldAttributeIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion

		#region Initialise Attributes

		private void InitialiseAttributes()
		{
			// Fields
			this.AddAttributeInfo("Code", 18, typeof(string));
			this.AddAttributeInfo("Description", 100, typeof(string));
		}

		#endregion

		#region Constructor

		public InvoiceFieldAttribute() : base()
		{
			this.InitialiseAttributes();
			m_IsNull = new InvoiceFieldAttributeIsNull(base.Attributes);
		}

		#endregion

		#region Attribute Fields

		public string Code
		{
			get { return base.Attributes["Code"].Value as string; }
			set { base.Attributes["Code"].Value = value; }
		}

		public string Description
		{
			get { return base.Attributes["Description"].Value as string; }
			set { base.Attributes["Description"].Value = value; }
		}

		#endregion

		#region Associations


		public static class Attribute
		{
			public const string Code = "Code";
			public const string Description = "Description";
		}

		#endregion
	}

	#endregion
}

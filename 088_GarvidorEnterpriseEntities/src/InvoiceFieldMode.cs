/*
 * Defines a stored code-and-description entry with a 20-character Code and a 100-character
 * Description, kept by name in the inherited attribute collection; the constructor registers both
 * before building the IsNull helper.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{ 
	#region Entity

	/// <summary>
	/// Its two links, under the roles ModelField and SerieField, point at InvoiceParameters with
	/// multiplicity 0 and false and have no property or constant here.
	/// </summary>
	[PersistenceInfo("OBID", "INFDML", "INVOICE_NET")]
	[AssociationAttribute("ModelField", "InvoiceParameters", 0, AggregationType.Composition, false)]
	[AssociationAttribute("SerieField", "InvoiceParameters", 0, AggregationType.Composition, false)]
	[System.Serializable()]
	public class InvoiceFieldMode : DocumentEntity
	{
		#region Private Variables

		private InvoiceFieldModeIsNull m_IsNull;

		#endregion

		#region Is Null Class Property

		/// <summary>
		/// Returns an instance of the Is Null class.
		/// </summary>
		public InvoiceFieldModeIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion

		#region Initialise Attributes

		private void InitialiseAttributes()
		{
			// Fields
			this.AddAttributeInfo("Code", 20, typeof(string));
			this.AddAttributeInfo("Description", 100, typeof(string));
		}

		#endregion

		#region Constructor

		public InvoiceFieldMode() : base()
		{
			this.InitialiseAttributes();
			m_IsNull = new InvoiceFieldModeIsNull(base.Attributes);
		}

		#endregion

		#region Attribute Fields

		public string Code
		{
			// Returns null rather than throwing when the stored value is null or not a string;
			// Description reads the same way.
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

/*
 * Defines a stored action code with a short description, held by name in the inherited attribute
 * collection; the constructor registers both string fields before building the IsNull helper over
 * that collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{ 
	#region Entity

	/// <summary>
	/// This 0, false link under the role InvoiceAction matches the InvoiceAction link that
	/// InvoiceLog declares back to this entity, and no property here exposes it.
	/// </summary>
	[PersistenceInfo("OBID", "INVACT", "INVOICE_NET")]
	[AssociationAttribute("InvoiceAction", "InvoiceLog", 0, AggregationType.Composition, false)]
	[System.Serializable()]
	public class InvoiceAction : DocumentEntity
	{
		#region Private Variables

		private InvoiceActionIsNull m_IsNull;

		#endregion

		#region Is Null Class Property

		/// <summary>
		/// Returns an instance of the Is Null class.
		/// </summary>
		public InvoiceActionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion

		#region Initialise Attributes

		private void InitialiseAttributes()
		{
			// Fields
			this.AddAttributeInfo("Code", 10, typeof(string));
			this.AddAttributeInfo("Description", 60, typeof(string));
		}

		#endregion

		#region Constructor

		public InvoiceAction() : base()
		{
			// Runs first, so the collection handed to the IsNull helper already holds Code and
			// Description.
			this.InitialiseAttributes();
			m_IsNull = new InvoiceActionIsNull(base.Attributes);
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

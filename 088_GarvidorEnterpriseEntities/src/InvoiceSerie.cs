#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	using System;

	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// InvoiceSerie Entity
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID","INVSRI","INVOICE_NET")]
	[Association("Company","AeeBusRole",1,AggregationType.Composition,true)]
	[Association("InvoiceSerie","Invoice",0,AggregationType.Composition,false)]
	[Association("User","AeeBusRole",1,AggregationType.Composition,true)]
	public class InvoiceSerie : DocumentEntity
	{
		private InvoiceSerieIsNull m_IsNull;
		public InvoiceSerieIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Initialises this instance.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.Active, 0, typeof(bool));
			AddAttributeInfo(Attribute.Code, 10, typeof(string));
			AddAttributeInfo(Attribute.Description, 100, typeof(string));
			AddAttributeInfo(Attribute.LastUpdatedDate, 0, typeof(DateTime));
		}

		/// <summary>
		/// Initializes a new instance of the entity class.
		/// </summary>
		public InvoiceSerie()
		{
			InitialiseAttributes();
			m_IsNull = new InvoiceSerieIsNull(Attributes);

		}

		public bool Active
		{
			get { return (bool) Attributes[Attribute.Active].Value; }
			set { Attributes[Attribute.Active].Value = value; }
		}

		public string Code
		{
			get { return Attributes[Attribute.Code].Value as string; }
			set { Attributes[Attribute.Code].Value = value; }
		}

		public string Description
		{
			get { return Attributes[Attribute.Description].Value as string; }
			set { Attributes[Attribute.Description].Value = value; }
		}

		public DateTime LastUpdatedDate
		{
			get { return (DateTime) Attributes[Attribute.LastUpdatedDate].Value; }
			set { Attributes[Attribute.LastUpdatedDate].Value = value; }
		}

		public AeeBusRole Company
		{
			get { return (AeeBusRole) Associated[Association.Company].AsObject; }
			set { Associated[Association.Company].AsList.Replace(value); }
		}

		public AeeBusRole User
		{
			get { return (AeeBusRole) Associated[Association.User].AsObject; }
			set { Associated[Association.User].AsList.Replace(value); }
		}

		/// <summary>
		/// Describes the relationships between this and other entities.
		/// </summary>
		public new static class Association
		{
			/// <summary>
			/// <see cref="InvoiceSerie.Company">InvoiceSerie.Company</see>
			/// </summary>
			public const string Company = "Company";
			/// <summary>
			/// <see cref="InvoiceSerie.User">InvoiceSerie.User</see>
			/// </summary>
			public const string User = "User";
		}

		/// <summary>
		/// Describes the attributes of this entity.
		/// </summary>
		public new static class Attribute
		{
			/// <summary>
			/// <see cref="InvoiceSerie.Active">InvoiceSerie.Active</see>
			/// </summary>
			public const string Active = "Active";
			/// <summary>
			/// <see cref="InvoiceSerie.Code">InvoiceSerie.Code</see>
			/// </summary>
			public const string Code = "Code";
			/// <summary>
			/// <see cref="InvoiceSerie.Description">InvoiceSerie.Description</see>
			/// </summary>
			public const string Description = "Description";
			/// <summary>
			/// <see cref="InvoiceSerie.LastUpdatedDate">InvoiceSerie.LastUpdatedDate</see>
			/// </summary>
			public const string LastUpdatedDate = "LastUpdatedDate";
		}
	}
}
#pragma warning restore 1591

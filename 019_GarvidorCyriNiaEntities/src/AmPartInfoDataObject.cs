/*
 * Holds a part's pricing entry in a serializable copy of the business object: manufacturer, model,
 * version, guide and part numbers, supplier, price, discount, quantity and effective date. The
 * constructor reads each value only when its IsNull flag is false. CopyBack writes all twelve and
 * the identifier into a target record. Nothing here combines price, discount and quantity; they
 * are stored and returned as given.
 */
using System;

namespace Garvidor.CyriNia.Entities
{
	[Serializable()]
	public class AmPartInfoDataObject
	{
		#region Member Variables


		Guid m_OBID = Guid.Empty;

		string m_Pt_Description;
		/// <summary>
		/// The discount is a double stored as given; a null in the source leaves 0.0.
		/// </summary>
		double m_Pt_Discount;
		/// <summary>
		/// When the source's effective date is null this stays DateTime.MinValue, which CopyBack
		/// writes to the target as a real date.
		/// </summary>
		DateTime m_Pt_EffectiveDate;
		string m_Pt_GuideNumber;
		string m_Pt_Manufacturer;
		string m_Pt_Model;
		string m_Pt_PartNumber;
		string m_Pt_PartSupplierDescription;
		string m_Pt_PartSupplierId;
		double m_Pt_Price;
		/// <summary>
		/// Quantity defaults to 0 when the source flag is null.
		/// </summary>
		int m_Pt_Quantity;
		string m_Pt_Version;


		#endregion Member Variables

		#region Constructors

		/// <summary>
		/// Reads OBID first, so a null copyFrom throws before any field is touched. Every later
		/// copy is guarded by its own IsNull flag.
		/// </summary>
		public AmPartInfoDataObject(AmPartInfo copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (! copyFrom.IsNull.Pt_Manufacturer) m_Pt_Manufacturer = copyFrom.Pt_Manufacturer;
			if (! copyFrom.IsNull.Pt_Model) m_Pt_Model = copyFrom.Pt_Model;
			if (! copyFrom.IsNull.Pt_Version) m_Pt_Version = copyFrom.Pt_Version;
			if (! copyFrom.IsNull.Pt_GuideNumber) m_Pt_GuideNumber = copyFrom.Pt_GuideNumber;
			if (! copyFrom.IsNull.Pt_PartNumber) m_Pt_PartNumber = copyFrom.Pt_PartNumber;
			if (! copyFrom.IsNull.Pt_Description) m_Pt_Description = copyFrom.Pt_Description;
			if (! copyFrom.IsNull.Pt_PartSupplierId) m_Pt_PartSupplierId = copyFrom.Pt_PartSupplierId;
			if (! copyFrom.IsNull.Pt_PartSupplierDescription) m_Pt_PartSupplierDescription = copyFrom.Pt_PartSupplierDescription;
			if (! copyFrom.IsNull.Pt_Price) m_Pt_Price = copyFrom.Pt_Price;
			if (! copyFrom.IsNull.Pt_Discount) m_Pt_Discount = copyFrom.Pt_Discount;
			if (! copyFrom.IsNull.Pt_Quantity) m_Pt_Quantity = copyFrom.Pt_Quantity;
			if (! copyFrom.IsNull.Pt_EffectiveDate) m_Pt_EffectiveDate = copyFrom.Pt_EffectiveDate;

		}

		/// <summary>
		/// Produces an empty carrier, with Guid.Empty and all defaults, to be filled through the
		/// properties.
		/// </summary>
		public AmPartInfoDataObject()
		{
		}


		#endregion Constructors

		#region CopyBack

		/// <summary>
		/// Copy the data back into the original business object
		/// </summary>
		/// <param name="copyTo">The object to copy into</param>
		public void CopyBack(AmPartInfo copyTo)
		{
			// All twelve assignments run with no checks. For example, a source with Pt_Price null
			// and Pt_Quantity 3 returns Pt_Price 0.0 and Pt_Quantity 3 to the target.
			copyTo.OID.OBID = m_OBID;

			copyTo.Pt_Manufacturer = m_Pt_Manufacturer;
			copyTo.Pt_Model = m_Pt_Model;
			copyTo.Pt_Version = m_Pt_Version;
			copyTo.Pt_GuideNumber = m_Pt_GuideNumber;
			copyTo.Pt_PartNumber = m_Pt_PartNumber;
			copyTo.Pt_Description = m_Pt_Description;
			copyTo.Pt_PartSupplierId = m_Pt_PartSupplierId;
			copyTo.Pt_PartSupplierDescription = m_Pt_PartSupplierDescription;
			copyTo.Pt_Price = m_Pt_Price;
			copyTo.Pt_Discount = m_Pt_Discount;
			copyTo.Pt_Quantity = m_Pt_Quantity;
			copyTo.Pt_EffectiveDate = m_Pt_EffectiveDate;
		}
		#endregion CopyBack

		#region Methods

		#endregion Methods

		#region Properties

		public string Pt_Description
		{
			get { return m_Pt_Description; }
			set { m_Pt_Description = value; }
		}

		public double Pt_Discount
		{
			get { return m_Pt_Discount; }
			set { m_Pt_Discount = value; }
		}

		public DateTime Pt_EffectiveDate
		{
			get { return m_Pt_EffectiveDate; }
			set { m_Pt_EffectiveDate = value; }
		}

		public string Pt_GuideNumber
		{
			get { return m_Pt_GuideNumber; }
			set { m_Pt_GuideNumber = value; }
		}

		public string Pt_Manufacturer
		{
			get { return m_Pt_Manufacturer; }
			set { m_Pt_Manufacturer = value; }
		}

		public string Pt_Model
		{
			get { return m_Pt_Model; }
			set { m_Pt_Model = value; }
		}

		public string Pt_PartNumber
		{
			get { return m_Pt_PartNumber; }
			set { m_Pt_PartNumber = value; }
		}

		public string Pt_PartSupplierDescription
		{
			get { return m_Pt_PartSupplierDescription; }
			set { m_Pt_PartSupplierDescription = value; }
		}

		public string Pt_PartSupplierId
		{
			get { return m_Pt_PartSupplierId; }
			set { m_Pt_PartSupplierId = value; }
		}

		public double Pt_Price
		{
			get { return m_Pt_Price; }
			set { m_Pt_Price = value; }
		}

		public int Pt_Quantity
		{
			get { return m_Pt_Quantity; }
			set { m_Pt_Quantity = value; }
		}

		public string Pt_Version
		{
			get { return m_Pt_Version; }
			set { m_Pt_Version = value; }
		}



		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#endregion Properties


	} // end of class AmPartInfoDataObject
} // end of namespace Garvidor.CyriNia.Entities

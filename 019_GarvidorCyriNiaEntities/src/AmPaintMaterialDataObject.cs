/*
 * Moves one paint material record between the business object and a serializable copy: a
 * manufacturer code, a base value and a CodAxConv code. The constructor skips fields flagged null.
 * CopyBack writes the identifier and those three values back without checks.
 */
using System;

namespace Garvidor.CyriNia.Entities
{
	[Serializable()]
	public class AmPaintMaterialDataObject
	{
		#region Member Variables


		Guid m_OBID = Guid.Empty;

		/// <summary>
		/// A null BaseValue in the source leaves 0.0 here, and CopyBack then writes 0.0 to the
		/// target.
		/// </summary>
		double m_BaseValue;
		string m_CodAxConv;
		string m_ManufacturerCode;
		bool m_Status;


		#endregion Member Variables

		#region Constructors

		public AmPaintMaterialDataObject(AmPaintMaterial copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (! copyFrom.IsNull.ManufacturerCode) m_ManufacturerCode = copyFrom.ManufacturerCode;
			if (! copyFrom.IsNull.BaseValue) m_BaseValue = copyFrom.BaseValue;
			if (! copyFrom.IsNull.CodAxConv) m_CodAxConv = copyFrom.CodAxConv;

		}

		public AmPaintMaterialDataObject()
		{
		}


		#endregion Constructors

		#region CopyBack

		/// <summary>
		/// Copy the data back into the original business object
		/// </summary>
		/// <param name="copyTo">The object to copy into</param>
		public void CopyBack(AmPaintMaterial copyTo)
		{
			// The identifier goes through the target's OID object; the three values follow with no
			// null checks.
			copyTo.OID.OBID = m_OBID;

			copyTo.ManufacturerCode = m_ManufacturerCode;
			copyTo.BaseValue = m_BaseValue;
			copyTo.CodAxConv = m_CodAxConv;
		}
		#endregion CopyBack

		#region Methods

		#endregion Methods

		#region Properties

		public double BaseValue
		{
			get { return m_BaseValue; }
			set { m_BaseValue = value; }
		}

		public string CodAxConv
		{
			get { return m_CodAxConv; }
			set { m_CodAxConv = value; }
		}

		public string ManufacturerCode
		{
			get { return m_ManufacturerCode; }
			set { m_ManufacturerCode = value; }
		}

		public bool Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}



		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#endregion Properties


	} // end of class AmPaintMaterialDataObject
} // end of namespace Garvidor.CyriNia.Entities

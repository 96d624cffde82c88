/*
 * Moves one price-table value record between the business object and a serializable copy: its
 * CodFipe code, Combus, Ano and ValueFipe. The constructor copies the fields not flagged null.
 * CopyBack writes all four and the identifier to a target record.
 */
using System;

namespace Garvidor.CyriNia.Entities
{
	[Serializable()]
	public class AmValuesFipeDataObject
	{
		#region Member Variables


		Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Ano and ValueFipe are value types, so null source values arrive as 0 and 0.0 and are
		/// written back as those numbers.
		/// </summary>
		int m_Ano;
		string m_CodFipe;
		string m_Combus;
		double m_ValueFipe;


		#endregion Member Variables

		#region Constructors

		public AmValuesFipeDataObject(AmValuesFipe copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (! copyFrom.IsNull.CodFipe) m_CodFipe = copyFrom.CodFipe;
			if (! copyFrom.IsNull.Combus) m_Combus = copyFrom.Combus;
			if (! copyFrom.IsNull.Ano) m_Ano = copyFrom.Ano;
			if (! copyFrom.IsNull.ValueFipe) m_ValueFipe = copyFrom.ValueFipe;

		}

		public AmValuesFipeDataObject()
		{
		}


		#endregion Constructors

		#region CopyBack

		/// <summary>
		/// Copy the data back into the original business object
		/// </summary>
		/// <param name="copyTo">The object to copy into</param>
		public void CopyBack(AmValuesFipe copyTo)
		{
			// The identifier goes through the target's OID object, and no field is checked before
			// it is assigned.
			copyTo.OID.OBID = m_OBID;

			copyTo.CodFipe = m_CodFipe;
			copyTo.Combus = m_Combus;
			copyTo.Ano = m_Ano;
			copyTo.ValueFipe = m_ValueFipe;
		}
		#endregion CopyBack

		#region Methods

		#endregion Methods

		#region Properties

		public int Ano
		{
			get { return m_Ano; }
			set { m_Ano = value; }
		}

		public string CodFipe
		{
			get { return m_CodFipe; }
			set { m_CodFipe = value; }
		}

		public string Combus
		{
			get { return m_Combus; }
			set { m_Combus = value; }
		}

		public double ValueFipe
		{
			get { return m_ValueFipe; }
			set { m_ValueFipe = value; }
		}



		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#endregion Properties


	} // end of class AmValuesFipeDataObject
} // end of namespace Garvidor.CyriNia.Entities

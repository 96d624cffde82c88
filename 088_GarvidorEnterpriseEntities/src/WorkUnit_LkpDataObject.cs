/*
 * Carries a WorkUnit_Lkp entry: a manufacturer number, a model sheet and its version, an older
 * manufacturer value kept as text, and paint and panel unit counts. The constructor copies OBID
 * and every value whose IsNull flag is clear from a WorkUnit_Lkp record. CopyBack writes all seven
 * fields to a target record, unset ones as 0, 0.0 or null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region WorkUnit_LkpDataObject
	[Serializable()]
	public class WorkUnit_LkpDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private int m_Manufacturer;
		private string m_ModelSheet;
		/// <summary>
		/// Stored as a double, so a version such as 2.1 is held with binary floating point
		/// precision; an unset source leaves 0.0.
		/// </summary>
		private double m_ModelSheetVersion;
		/// <summary>
		/// Manufacturer is an int while OldManufacturer is a string. The two are copied
		/// independently, and nothing here converts one to the other.
		/// </summary>
		private string m_OldManufacturer;
		/// <summary>
		/// Unit counts are copied without range checks, so a negative value passes through
		/// unchanged.
		/// </summary>
		private int m_PaintUnits;
		private int m_PanelUnits;

		#endregion

		#region OBID

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;  }
		}
		#endregion
		#region Manufacturer

		public int Manufacturer
		{
			get { return m_Manufacturer ; }
			set { m_Manufacturer = value; }
		}
		#endregion
		#region ModelSheet

		public string ModelSheet
		{
			get { return m_ModelSheet ; }
			set { m_ModelSheet = value; }
		}
		#endregion
		#region ModelSheetVersion

		public double ModelSheetVersion
		{
			get { return m_ModelSheetVersion ; }
			set { m_ModelSheetVersion = value; }
		}
		#endregion
		#region OldManufacturer

		public string OldManufacturer
		{
			get { return m_OldManufacturer ; }
			set { m_OldManufacturer = value; }
		}
		#endregion
		#region PaintUnits

		public int PaintUnits
		{
			get { return m_PaintUnits ; }
			set { m_PaintUnits = value; }
		}
		#endregion
		#region PanelUnits

		public int PanelUnits
		{
			get { return m_PanelUnits ; }
			set { m_PanelUnits = value; }
		}
		#endregion

		#region Constructors
		public WorkUnit_LkpDataObject(WorkUnit_Lkp copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Manufacturer) m_Manufacturer = copyFrom.Manufacturer;
			if (!copyFrom.IsNull.ModelSheet) m_ModelSheet = copyFrom.ModelSheet;
			if (!copyFrom.IsNull.ModelSheetVersion) m_ModelSheetVersion = copyFrom.ModelSheetVersion;
			if (!copyFrom.IsNull.OldManufacturer) m_OldManufacturer = copyFrom.OldManufacturer;
			if (!copyFrom.IsNull.PaintUnits) m_PaintUnits = copyFrom.PaintUnits;
			if (!copyFrom.IsNull.PanelUnits) m_PanelUnits = copyFrom.PanelUnits;
		}

		public WorkUnit_LkpDataObject()
		{
		}
		#endregion

		public void CopyBack(WorkUnit_Lkp copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Manufacturer = m_Manufacturer;
			copyTo.ModelSheet = m_ModelSheet;
			copyTo.ModelSheetVersion = m_ModelSheetVersion;
			copyTo.OldManufacturer = m_OldManufacturer;
			copyTo.PaintUnits = m_PaintUnits;
			copyTo.PanelUnits = m_PanelUnits;
		}
	}
	#endregion
}

/*
 * Carries a SupplierHeader record's identity, Reg and ReportCode between the entity and a
 * serializable object. The constructor skips values the entity marks null, and CopyBack writes
 * both values and the OBID onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of SupplierHeaderDataObject.
	/// </summary>
	[Serializable]
	public class SupplierHeaderDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		public System.Guid OBID
		{
			get
			{
				return this.m_OBID;
			}
			set
			{
				this.m_OBID = value;
			}
		}


		private int m_Reg;
		private string m_ReportCode;

		public SupplierHeaderDataObject (SupplierHeader copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			// A null Reg reads as 0, so a stored 0 and a missing value look the same on this
			// object.
			if (!copyFrom.IsNull.Reg) this.m_Reg = copyFrom.Reg;
			if (!copyFrom.IsNull.ReportCode) this.m_ReportCode = copyFrom.ReportCode;
		}

		public SupplierHeaderDataObject ()
		{
		}

		/// <summary>
		/// Overwrites the target's OID.OBID, so the target takes on this object's identity along
		/// with its values.
		/// </summary>
		public void CopyBack(SupplierHeader copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.Reg = this.m_Reg;
			copyTo.ReportCode = this.m_ReportCode;
		}


		public int Reg
		{
			get
			{
				return this.m_Reg;
			}
			set
			{
				this.m_Reg = value;
			}
		}

		public string ReportCode
		{
			get
			{
				return this.m_ReportCode;
			}
			set
			{
				this.m_ReportCode = value;
			}
		}


	}
}

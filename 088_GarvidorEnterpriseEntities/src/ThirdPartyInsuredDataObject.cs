/*
 * Carries a ThirdPartyInsured record's identity, Code and Description. The constructor copies each
 * string only when the entity does not mark it null, and CopyBack writes both and the OBID back
 * onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of ThirdPartyInsuredDataObject.
	/// </summary>
	[Serializable]
	public class ThirdPartyInsuredDataObject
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


		private string m_Code;
		private string m_Description;

		public ThirdPartyInsuredDataObject (ThirdPartyInsured copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if (!copyFrom.IsNull.Code) this.m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) this.m_Description = copyFrom.Description;
		}

		public ThirdPartyInsuredDataObject ()
		{
		}

		/// <summary>
		/// Every value is written, so a Code left null here writes null onto the target, and the
		/// target's OID.OBID is replaced with this object's OBID.
		/// </summary>
		public void CopyBack(ThirdPartyInsured copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.Code = this.m_Code;
			copyTo.Description = this.m_Description;
		}


		public string Code
		{
			get
			{
				return this.m_Code;
			}
			set
			{
				this.m_Code = value;
			}
		}

		public string Description
		{
			get
			{
				return this.m_Description;
			}
			set
			{
				this.m_Description = value;
			}
		}


	}
}

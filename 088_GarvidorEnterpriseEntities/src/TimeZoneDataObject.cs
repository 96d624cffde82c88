/*
 * Carries a TimeZone record's identity, Code, CountryCode and Name. The constructor copies each
 * string only when the entity does not mark it null, and CopyBack writes all three and the OBID
 * back. The entity is read only through its IsNull flags and properties, and no time conversion
 * happens here.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of TimeZoneDataObject.
	/// </summary>
	[Serializable]
	public class TimeZoneDataObject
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
		private string m_CountryCode;
		private string m_Name;

		/// <summary>
		/// A null copyFrom throws NullReferenceException on the OBID read.
		/// </summary>
		public TimeZoneDataObject (TimeZone copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if (!copyFrom.IsNull.Code) this.m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.CountryCode) this.m_CountryCode = copyFrom.CountryCode;
			if (!copyFrom.IsNull.Name) this.m_Name = copyFrom.Name;
		}

		public TimeZoneDataObject ()
		{
		}

		/// <summary>
		/// A value the constructor left null is written as null, so CopyBack never leaves a
		/// target's Code, CountryCode or Name untouched.
		/// </summary>
		public void CopyBack(TimeZone copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.Code = this.m_Code;
			copyTo.CountryCode = this.m_CountryCode;
			copyTo.Name = this.m_Name;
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

		public string CountryCode
		{
			get
			{
				return this.m_CountryCode;
			}
			set
			{
				this.m_CountryCode = value;
			}
		}

		public string Name
		{
			get
			{
				return this.m_Name;
			}
			set
			{
				this.m_Name = value;
			}
		}


	}
}

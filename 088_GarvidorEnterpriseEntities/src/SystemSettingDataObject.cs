/*
 * Carries one SystemSetting record: its identity, which Setting it is, the System it applies to
 * and its Value as a string. The constructor copies each value the entity does not mark null, and
 * CopyBack writes all three and the OBID back. Value is not converted to any type here.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of SystemSettingDataObject.
	/// </summary>
	[Serializable]
	public class SystemSettingDataObject
	{
		/// <summary>
		/// global:: keeps System pointing at the namespace, because this class declares a System
		/// property.
		/// </summary>
		private System.Guid m_OBID = global::System.Guid.Empty;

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


		private SystemSettingEnum m_Setting;
		private SystemEnum m_System;
		private string m_Value;

		public SystemSettingDataObject (SystemSetting copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			// A null Setting or System on the entity leaves the zero value of that enum, and
			// CopyBack then writes it as a real value.
			if (!copyFrom.IsNull.Setting) this.m_Setting = copyFrom.Setting;
			if (!copyFrom.IsNull.System) this.m_System = copyFrom.System;
			if (!copyFrom.IsNull.Value) this.m_Value = copyFrom.Value;
		}

		public SystemSettingDataObject ()
		{
		}

		public void CopyBack(SystemSetting copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.Setting = this.m_Setting;
			copyTo.System = this.m_System;
			copyTo.Value = this.m_Value;
		}


		public SystemSettingEnum Setting
		{
			get
			{
				return this.m_Setting;
			}
			set
			{
				this.m_Setting = value;
			}
		}

		public SystemEnum System
		{
			get
			{
				return this.m_System;
			}
			set
			{
				this.m_System = value;
			}
		}

		public string Value
		{
			get
			{
				return this.m_Value;
			}
			set
			{
				this.m_Value = value;
			}
		}


	}
}

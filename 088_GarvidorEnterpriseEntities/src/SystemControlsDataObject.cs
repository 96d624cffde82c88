/*
 * Carries a SystemControls record: its identity, a Code, its CodeValue and the System it belongs
 * to. The constructor copies each value the entity does not mark null, and CopyBack writes all of
 * them and the OBID back. Code and CodeValue are kept as given, with no trimming or checks.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of SystemControlsDataObject.
	/// </summary>
	[Serializable]
	public class SystemControlsDataObject
	{
		/// <summary>
		/// global:: makes System name the namespace here, because the class declares its own System
		/// property below.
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


		private string m_Code;
		private string m_CodeValue;
		/// <summary>
		/// A null System on the entity leaves the zero value of the enum here, and CopyBack writes
		/// that value.
		/// </summary>
		private SystemEnum m_System;

		public SystemControlsDataObject (SystemControls copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if (!copyFrom.IsNull.Code) this.m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.CodeValue) this.m_CodeValue = copyFrom.CodeValue;
			if (!copyFrom.IsNull.System) this.m_System = copyFrom.System;
		}

		public SystemControlsDataObject ()
		{
		}

		public void CopyBack(SystemControls copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.Code = this.m_Code;
			copyTo.CodeValue = this.m_CodeValue;
			copyTo.System = this.m_System;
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

		public string CodeValue
		{
			get
			{
				return this.m_CodeValue;
			}
			set
			{
				this.m_CodeValue = value;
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


	}
}

/*
 * Copies a setting's code, description and value, all strings, from an AoSettings, and CopyBack
 * writes them into a target.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoSettingsDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private string m_Code;
		private string m_Description;
		private string m_Value;

		/// <summary>
		/// Each string the source marks null stays null, so an unset Value is null rather than
		/// empty.
		/// </summary>
		public AoSettingsDataObject(AoSettings copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Value) m_Value = copyFrom.Value;
		}
		public AoSettingsDataObject()
		{
		}

		/// <summary>
		/// All three strings and the identifier overwrite the target's, nulls included.
		/// </summary>
		public void CopyBack(AoSettings copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
			copyTo.Value = m_Value;
		}

		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public string Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

	}
}

/*
 * Copies an AmParts record's description, position, SGN and Standard_Guide_Number, reading each
 * only when its IsNull flag is clear. CopyBack writes all four back, together with the identifier.
 * Unset values stay null and are written back as null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AmPartsDataObject
	[Serializable()]
	public class AmPartsDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private string m_Description;
		/// <summary>
		/// Position is free text as far as this class goes; no format is checked.
		/// </summary>
		private string m_Position;
		private string m_SGN;
		/// <summary>
		/// SGN and Standard_Guide_Number are separate fields copied independently. Nothing here
		/// keeps them equal or derives one from the other.
		/// </summary>
		private string m_Standard_Guide_Number;

		#endregion

		#region OBID

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;  }
		}
		#endregion
		#region Description

		public string Description
		{
			get { return m_Description ; }
			set { m_Description = value; }
		}
		#endregion
		#region Position

		public string Position
		{
			get { return m_Position ; }
			set { m_Position = value; }
		}
		#endregion
		#region SGN

		public string SGN
		{
			get { return m_SGN ; }
			set { m_SGN = value; }
		}
		#endregion
		#region Standard_Guide_Number

		public string Standard_Guide_Number
		{
			get { return m_Standard_Guide_Number ; }
			set { m_Standard_Guide_Number = value; }
		}
		#endregion

		#region Constructors
		public AmPartsDataObject(AmParts copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Position) m_Position = copyFrom.Position;
			if (!copyFrom.IsNull.SGN) m_SGN = copyFrom.SGN;
			if (!copyFrom.IsNull.Standard_Guide_Number) m_Standard_Guide_Number = copyFrom.Standard_Guide_Number;
		}

		public AmPartsDataObject()
		{
		}
		#endregion

		public void CopyBack(AmParts copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.Position = m_Position;
			copyTo.SGN = m_SGN;
			copyTo.Standard_Guide_Number = m_Standard_Guide_Number;
		}
	}
	#endregion
}

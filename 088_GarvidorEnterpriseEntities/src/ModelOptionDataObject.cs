/*
 * Holds a ModelOption row's OBID, Code, Ind and Text as serializable fields. The copying
 * constructor takes each column only when it is not flagged null. CopyBack writes all of them
 * back, the key through the target's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for ModelOptionDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the ModelOption data object.
	/// </remarks>
	[Serializable]
	public class ModelOptionDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		public ModelOptionDataObject(ModelOption copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			// Ind is copied as a plain string with no check on its content or length.
			if (!copyFrom.IsNull.Ind) m_Ind = copyFrom.Ind;
			if (!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
		}

		/// <summary>
		/// Gives null strings and an OBID of Guid.Empty, to be filled through the properties.
		/// </summary>
		public ModelOptionDataObject()
		{
		}

		public void CopyBack(ModelOption copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.Ind = m_Ind;
			copyTo.Text = m_Text;
		}
		#region Properties

		private string m_Code;
		public string Code
		{
			get {return m_Code; }
			set
			{
				m_Code = value;
			}
		}

		private string m_Ind;
		public string Ind
		{
			get {return m_Ind; }
			set
			{
				m_Ind = value;
			}
		}

		private string m_Text;
		public string Text
		{
			get {return m_Text; }
			set
			{
				m_Text = value;
			}
		}

		#endregion
	}
}

/*
 * Copies a note template record's identifier and set fields into a serializable object. CopyBack
 * writes the identifier and all three values onto a target record, whether or not they were set.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common;
	using Garvidor.Common.BaseEntities;
	[Serializable]
	public class AssessmentNotesTemplateDataObject
	{
		public Guid OBID
		{
			get { return m_OBID;}
			set {m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// A null copyFrom throws NullReferenceException, because the identifier is read before any
		/// flag is tested.
		/// </summary>
		public AssessmentNotesTemplateDataObject(AssessmentNotesTemplate copyFrom)
		{
			m_OBID = ((Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.Company) m_Company = copyFrom.Company;
			if(!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
			if(!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
		}
		public AssessmentNotesTemplateDataObject()
		{
		}
		public void CopyBack(AssessmentNotesTemplate copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Company = m_Company;
			copyTo.Name = m_Name;
			copyTo.Text = m_Text;
		}
		/// <summary>
		/// Stays Guid.Empty when the source Company was null, and CopyBack then writes Guid.Empty
		/// to the target.
		/// </summary>
		private Guid m_Company;
		public Guid Company
		{
			set
			{					
				m_Company = value;
			}
			get
			{
				return m_Company;
			}
		}
		private string m_Name;
		public string Name 
		{
			set
			{					
				m_Name = value;
			}
			get
			{
				return m_Name;
			}
		}
		private string m_Text;
		public string Text 
		{
			set
			{					
				m_Text = value;
			}
			get
			{
				return m_Text;
			}
		}
	}
}

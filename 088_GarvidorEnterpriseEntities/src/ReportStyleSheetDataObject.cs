/*
 * Carries a report style sheet's identifier, description, sheet code and style sheet text between
 * the stored ReportStyleSheet and a serializable object. Only the strings that are set in the
 * source are copied in, and CopyBack writes all of them out.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// DataObject designed to serialize ReportStyleSheet data.
	/// </summary>
	[Serializable]
	public class ReportStyleSheetDataObject
	{
		private Guid m_OBID = Guid.Empty;		
		/// <summary>
		/// Each string stays null when the source's IsNull flag is set, and CopyBack then assigns
		/// that null to the record's property.
		/// </summary>
		private string m_Description, m_SheetCode, m_StyleSheet;

		/// <summary> Object identification value </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set {m_OBID = value;}
		}		
		/// <summary>
		/// Initialize a ReportStyleSheetDataObject by providing another extant object from which to copy property values.
		/// </summary>
		/// <param name="copyFrom">ReportStyleSheet object from which to copy member values into this ones.</param>
		public ReportStyleSheetDataObject(ReportStyleSheet copyFrom)
		{
			// For a record with SheetCode set and Description null, the object ends up with
			// SheetCode copied and Description left null, while OBID is always taken.
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.Description) 
				m_Description = copyFrom.Description;
			if(!copyFrom.IsNull.SheetCode) 
				m_SheetCode = copyFrom.SheetCode;
			if(!copyFrom.IsNull.StyleSheet) 
				m_StyleSheet = copyFrom.StyleSheet;
		}
		/// <summary>
		/// Initialize a ReportStyleSheetDataObject with default values.
		/// </summary>
		public ReportStyleSheetDataObject()
		{
		}
		/// <summary>
		/// Copy member values from this object back to the provided ReportStyleSheet object
		/// </summary>
		/// <param name="copyTo">Copy this object's member values to this ReportStyleSheet object.</param>
		public void CopyBack(ReportStyleSheet copyTo)
		{
			// Writes the identifier through copyTo.OID and then the three strings in turn, with no
			// check on whether any of them is null.
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.SheetCode = m_SheetCode;
			copyTo.StyleSheet = m_StyleSheet;
		}
		// Property Description
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		// Property SheetCode
		public string SheetCode
		{
			get { return m_SheetCode; }
			set { m_SheetCode = value; }
		}
		// Property StyleSheet
		public string StyleSheet
		{
			get { return m_StyleSheet; }
			set { m_StyleSheet = value; }
		}
	}
}

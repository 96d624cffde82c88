using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AppDescription class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AppDescriptionDataObject : IAppDescription
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AppDescription into an AppDescriptionDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AppDescriptionDataObject(AppDescription copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.ContentsBoxHtml) 
				m_ContentsBoxHtml = copyFrom.ContentsBoxHtml;
			if (!copyFrom.IsNull.Label) 
				m_Label = copyFrom.Label;
			if (!copyFrom.IsNull.LanguageID) 
				m_LanguageID = copyFrom.LanguageID;
			if (!copyFrom.IsNull.Tooltip) 
				m_Tooltip = copyFrom.Tooltip;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AppDescriptionDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AppDescriptionDataObject into AppDescription property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AppDescription copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ContentsBoxHtml = m_ContentsBoxHtml;
			copyTo.Label = m_Label;
			copyTo.LanguageID = m_LanguageID;
			copyTo.Tooltip = m_Tooltip;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets an object identifier: the Entity's unique identifier (primary key).
		/// </summary>
		public Guid OBID 
		{
			get
			{
				return m_OBID;
			}
			set
			{
				m_OBID = value;
			}
		}
		/// <summary>
		/// The backing field for OBID.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Gets or sets the ContentsBoxHtml to value. Associated with the ContentsBoxHtml attribute.
		/// </summary>
		public string ContentsBoxHtml 
		{
			get 
			{
				return m_ContentsBoxHtml;
			}
			set 
			{
				m_ContentsBoxHtml = value;
			}
		}
		private string m_ContentsBoxHtml;
		/// <summary>
		/// Gets or sets the Label to value. Associated with the Label attribute.
		/// </summary>
		public string Label 
		{
			get 
			{
				return m_Label;
			}
			set 
			{
				m_Label = value;
			}
		}
		private string m_Label;
		/// <summary>
		/// Gets or sets the LanguageID to value. Associated with the LanguageID attribute.
		/// </summary>
		public string LanguageID 
		{
			get 
			{
				return m_LanguageID;
			}
			set 
			{
				m_LanguageID = value;
			}
		}
		private string m_LanguageID;
		/// <summary>
		/// Gets or sets the Tooltip to value. Associated with the Tooltip attribute.
		/// </summary>
		public string Tooltip 
		{
			get 
			{
				return m_Tooltip;
			}
			set 
			{
				m_Tooltip = value;
			}
		}
		private string m_Tooltip;
		#endregion
	}
}

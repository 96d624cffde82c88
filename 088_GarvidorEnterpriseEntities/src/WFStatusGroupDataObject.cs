namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// This is the DataObject class for the WFStatusGroup persistent entity.
	///
	///	Instances of this class should be used whenever you wish to make WFStatusGroup
	///	serializable. This also facilitates asynchrounous messaging.
	/// </summary>
	[Serializable()]
	public class WFStatusGroupDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;
		private string m_Code;
		private string m_Description;
		private string m_HtmlColor;

		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initialises a new WFStatusGroupDataObject, prefilling the
		/// attributes with data from the supplied WFStatusGroup.
		/// </summary>
		/// <param name="copyFrom">The WFStatusGroup object from which to prefill the attributes.</param>
		public WFStatusGroupDataObject( WFStatusGroup copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.Code ) m_Code = copyFrom.Code;
			if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
			if ( !copyFrom.IsNull.HtmlColor ) m_HtmlColor = copyFrom.HtmlColor;
		}

		/// <summary>
		/// Initialises a new instance of the WFStatusGroupDataObject class, with
		/// default attribute values.
		/// </summary>
		public WFStatusGroupDataObject()
		{
		}

		/// <summary>
		/// Copies the attributes of this WFStatusGroupDataObject
		/// into the supplied WFStatusGroup.
		/// </summary>
		/// <param name="copyTo">The WFStatusGroup to copy this data object into</param>
		public void CopyBack( WFStatusGroup copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
			copyTo.HtmlColor = m_HtmlColor;
		}

		/// <summary>
		/// Provides access to the Code attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		/// <summary>
		/// Provides access to the Description attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		/// <summary>
		/// Provides access to the HtmlColor attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String HtmlColor
		{
			get { return m_HtmlColor; }
			set { m_HtmlColor = value; }
		}
	}
}

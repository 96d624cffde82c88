/*
 * Moves an IRECalcInfo entity's thirteen text values and its identifier into a serializable object
 * and back. Every field is a string, including NumberOfPoints, IREDate, Scaling and Thickness.
 * This class therefore passes values as text and never parses, validates or converts them. The
 * constructor copies a value only when the entity's IsNull flag for it is clear. CopyBack assigns
 * all of them, so any value that was null at copy time is written back as null. The field order in
 * CopyBack matches the declarations.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class IRECalcInfoDataObject
	{
		#region Declare Variables
		/// <summary>
		/// All fields start as null, so null here means the source value was null or was never
		/// assigned.
		/// </summary>
		private string m_GuideNumber;
		private string m_Intensity;
		private string m_IREDate;
		private string m_NumberOfPoints;
		private string m_PointList;
		private string m_RecordType;
		private string m_Scaling;
		private string m_ShapeIndex;
		private string m_ShapeType;
		private string m_Thickness;
		private string m_Translation;
		private string m_XRecordType;
		private string m_XRecString;
		#endregion

		#region Declare OID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Constructors
		/// <summary>
		/// Reads copyFrom.OBID first, so a null argument throws NullReferenceException before any
		/// field is copied.
		/// </summary>
		public IRECalcInfoDataObject(IRECalcInfo copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.GuideNumber)
				m_GuideNumber = copyFrom.GuideNumber;
			if (!copyFrom.IsNull.Intensity)
				m_Intensity = copyFrom.Intensity;
			if (!copyFrom.IsNull.IREDate)
				m_IREDate = copyFrom.IREDate;
			// NumberOfPoints and PointList are copied independently; nothing here checks that the
			// count matches the list.
			if (!copyFrom.IsNull.NumberOfPoints)
				m_NumberOfPoints = copyFrom.NumberOfPoints;
			if (!copyFrom.IsNull.PointList)
				m_PointList = copyFrom.PointList;
			if (!copyFrom.IsNull.RecordType)
				m_RecordType = copyFrom.RecordType;
			if (!copyFrom.IsNull.Scaling)
				m_Scaling = copyFrom.Scaling;
			if (!copyFrom.IsNull.ShapeIndex)
				m_ShapeIndex = copyFrom.ShapeIndex;
			if (!copyFrom.IsNull.ShapeType)
				m_ShapeType = copyFrom.ShapeType;
			if (!copyFrom.IsNull.Thickness)
				m_Thickness = copyFrom.Thickness;
			if (!copyFrom.IsNull.Translation)
				m_Translation = copyFrom.Translation;
			if (!copyFrom.IsNull.XRecordType)
				m_XRecordType = copyFrom.XRecordType;
			if (!copyFrom.IsNull.XRecString)
				m_XRecString = copyFrom.XRecString;
		}

		/// <summary>
		/// Leaves every string null and OBID at Guid.Empty.
		/// </summary>
		public IRECalcInfoDataObject() { }
		#endregion

		#region Copy To Original
		/// <summary>
		/// Writes each string unconditionally, so nulls held here replace the target's values.
		/// </summary>
		public void CopyBack(IRECalcInfo copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.Intensity = m_Intensity;
			copyTo.IREDate = m_IREDate;
			copyTo.NumberOfPoints = m_NumberOfPoints;
			copyTo.PointList = m_PointList;
			copyTo.RecordType = m_RecordType;
			copyTo.Scaling = m_Scaling;
			copyTo.ShapeIndex = m_ShapeIndex;
			copyTo.ShapeType = m_ShapeType;
			copyTo.Thickness = m_Thickness;
			copyTo.Translation = m_Translation;
			copyTo.XRecordType = m_XRecordType;
			copyTo.XRecString = m_XRecString;
		}
		#endregion

		#region Properties
		public string GuideNumber
		{
			get { return m_GuideNumber; }
			set { m_GuideNumber = value; }
		}

		public string Intensity
		{
			get { return m_Intensity; }
			set { m_Intensity = value; }
		}

		/// <summary>
		/// IREDate is text, not a DateTime, so its format is whatever the entity held.
		/// </summary>
		public string IREDate
		{
			get { return m_IREDate; }
			set { m_IREDate = value; }
		}

		/// <summary>
		/// Holds the count as text; any parsing is left to the caller.
		/// </summary>
		public string NumberOfPoints
		{
			get { return m_NumberOfPoints; }
			set { m_NumberOfPoints = value; }
		}

		public string PointList
		{
			get { return m_PointList; }
			set { m_PointList = value; }
		}

		public string RecordType
		{
			get { return m_RecordType; }
			set { m_RecordType = value; }
		}

		public string Scaling
		{
			get { return m_Scaling; }
			set { m_Scaling = value; }
		}

		public string ShapeIndex
		{
			get { return m_ShapeIndex; }
			set { m_ShapeIndex = value; }
		}

		public string ShapeType
		{
			get { return m_ShapeType; }
			set { m_ShapeType = value; }
		}

		public string Thickness
		{
			get { return m_Thickness; }
			set { m_Thickness = value; }
		}

		public string Translation
		{
			get { return m_Translation; }
			set { m_Translation = value; }
		}

		public string XRecordType
		{
			get { return m_XRecordType; }
			set { m_XRecordType = value; }
		}

		public string XRecString
		{
			get { return m_XRecString; }
			set { m_XRecString = value; }
		}
		#endregion
	}
}

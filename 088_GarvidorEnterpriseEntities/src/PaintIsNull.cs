/*
 * Reports whether each attribute held in the inherited m_Attributes table has a null Value. The
 * constructor forwards the AttributeHashtable to IsNullHelper, and each property getter indexes
 * one literal key and compares against null on each read.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class PaintIsNull : IsNullHelper
	{
		#region constructor

		public PaintIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool AreaCount
		{
			get
			{ return (m_Attributes["AreaCount"].Value) == null;}
		}
		public bool AreaIndicator
		{
			get
			{ return (m_Attributes["AreaIndicator"].Value) == null;}
		}
		public bool BettermentDeductionPcnt
		{
			get
			{ return (m_Attributes["BettermentDeductionPcnt"].Value) == null;}
		}
		public bool FixedRateAmt
		{
			get
			{ return (m_Attributes["FixedRateAmt"].Value) == null;}
		}
		/// <summary>
		/// Indicator keys such as FixedRateIndicator are checked on their own, so a null indicator
		/// does not make the matching amount getter return true.
		/// </summary>
		public bool FixedRateIndicator
		{
			get
			{ return (m_Attributes["FixedRateIndicator"].Value) == null;}
		}
		public bool MaterialUnitsCount
		{
			get
			{ return (m_Attributes["MaterialUnitsCount"].Value) == null;}
		}
		public bool CodeText
		{
			get
			{ return (m_Attributes["CodeText"].Value) == null;}
		}
		public bool WHCount
		{
			get
			{ return (m_Attributes["WHCount"].Value) == null;}
		}
		public bool WUCount
		{
			get
			{ return (m_Attributes["WUCount"].Value) == null;}
		}
		public bool WUIndicator
		{
			get
			{ return (m_Attributes["WUIndicator"].Value) == null;}
		}
		/// <summary>
		/// Amount and AmountIndicator read separate entries; for example, Amount holding 120 with
		/// AmountIndicator null gives false and true.
		/// </summary>
		public bool Amount
		{
			get
			{ return (m_Attributes["Amount"].Value) == null;}
		}
		public bool AmountIndicator
		{
			get
			{ return (m_Attributes["AmountIndicator"].Value) == null;}
		}
		public bool DescriptionText
		{
			get
			{ return (m_Attributes["DescriptionText"].Value) == null;}
		}
		public bool GuideNumber
		{
			get
			{ return (m_Attributes["GuideNumber"].Value) == null;}
		}
		public bool ReferenceSequence
		{
			get
			{ return (m_Attributes["ReferenceSequence"].Value) == null;}
		}
		public bool RepairMethod
		{
			get
			{ return (m_Attributes["RepairMethod"].Value) == null;}
		}

		#endregion properties
	}

}

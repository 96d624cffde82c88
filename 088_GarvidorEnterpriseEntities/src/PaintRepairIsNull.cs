/*
 * Answers whether the COBTime, GlossTime and PanelRef entries of the inherited m_Attributes table
 * hold a null Value, and each getter re-reads its own key on every call.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class PaintRepairIsNull : IsNullHelper
	{
		#region constructor

		public PaintRepairIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool COBTime
		{
			get
			{ return (m_Attributes["COBTime"].Value) == null;}
		}
		public bool GlossTime
		{
			get
			{ return (m_Attributes["GlossTime"].Value) == null;}
		}
		public bool PanelRef
		{
			get
			{ return (m_Attributes["PanelRef"].Value) == null;}
		}

		#endregion properties
	}

}

/*
 * Holds an action type, a panel size and a cost as a versioned, serializable entity associated
 * with TTSCalcTotals. The constructor registers the three attributes and then builds a
 * TTSPMTotalsIsNull helper over the Attributes collection. Each property reads or writes the entry
 * of its own name.
 */
using System;
using System.Xml.Serialization;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for TTSPMTotals.
	/// </summary>
	[Serializable]
	[
	PersistenceInfo("OBID", "TTSPMT"), 
	Versioned, 
	Association("TTSPMTotals", "TTSCalcTotals"),
	]
	public class TTSPMTotals : DocumentEntity
	{	
		private TTSPMTotalsIsNull m_IsNull;
		public TTSPMTotalsIsNull IsNull { get{ return m_IsNull; } }

		private void InitialiseAttributes()
		{

			AddAttributeInfo("ActionType", 0, typeof(int));
			AddAttributeInfo("PanelSize", 0, typeof(double));
			AddAttributeInfo("PMCost", 0, typeof(Currency));
		}

		public TTSPMTotals() 
		{
			InitialiseAttributes();

			m_IsNull = new TTSPMTotalsIsNull(Attributes);
		}
		
		
		
		public int ActionType
		{
			get
			{
				// ActionType is a plain int whose range no code here restricts, and the cast
				// throws if the stored value is null or not a boxed int.
				return (int)this.Attributes["ActionType"].Value;
			}
			set
			{
				this.Attributes["ActionType"].Value=value;
			}
		}
		public double PanelSize
		{
			get
			{
				return (double)this.Attributes["PanelSize"].Value;
			}
			set
			{
				this.Attributes["PanelSize"].Value=value;
			}
		}
		public Currency PMCost
		{
			get
			{
				return (Currency)this.Attributes["PMCost"].Value;
			}
			set
			{
				this.Attributes["PMCost"].Value=value;
			}
		}
		
		#region Attribute names
		
		public static class Attribute
		{
			public const string ActionType = "ActionType";
			public const string PanelSize = "PanelSize";
			public const string PMCost = "PMCost";
		}
		#endregion
 	}
}

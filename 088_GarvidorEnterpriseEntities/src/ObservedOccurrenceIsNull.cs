/*
 * Gives null checks for six attributes held in the inherited m_Attributes table. Each getter
 * indexes by a literal key and compares that entry's Value with null, with no caching between
 * calls.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class ObservedOccurrenceIsNull : IsNullHelper
	{
		#region constructor

		public ObservedOccurrenceIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		/// <summary>
		/// The literal key, not the property name, selects the entry, so renaming the property
		/// leaves the lookup unchanged.
		/// </summary>
		public bool DummyDate
		{
			get
			{ return (m_Attributes["DummyDate"].Value) == null;}
		}
		public bool DummyRef
		{
			get
			{ return (m_Attributes["DummyRef"].Value) == null;}
		}
		public bool ElementTime
		{
			get
			{ return (m_Attributes["ElementTime"].Value) == null;}
		}
		public bool PanelRef
		{
			get
			{ return (m_Attributes["PanelRef"].Value) == null;}
		}
		public bool PartRef
		{
			get
			{ return (m_Attributes["PartRef"].Value) == null;}
		}
		public bool WrkRef
		{
			get
			{ return (m_Attributes["WrkRef"].Value) == null;}
		}

		#endregion properties
	}

}

/*
 * Reports whether each of two destination attributes holds a null Value, reading fixed keys from
 * the m_Attributes table inherited from IsNullHelper.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class NetworkDestinationIsNull : IsNullHelper
	{
		#region constructor

		public NetworkDestinationIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool AssignTo
		{
			get
			{ return (m_Attributes["AssignTo"].Value) == null;}
		}
		/// <summary>
		/// The lookup key, not the property name, decides which entry is read.
		/// </summary>
		public bool ToLocation
		{
			get
			{ return (m_Attributes["ToLocation"].Value) == null;}
		}

		#endregion properties
	}

}

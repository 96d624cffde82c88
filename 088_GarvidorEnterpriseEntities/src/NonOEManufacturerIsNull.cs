/*
 * Reports whether the Name and NonOEMfrID entries of the inherited m_Attributes table have a null
 * Value, and each getter re-reads its entry on every call.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class NonOEManufacturerIsNull : IsNullHelper
	{
		#region constructor

		public NonOEManufacturerIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool Name
		{
			get
			{ return (m_Attributes["Name"].Value) == null;}
		}
		public bool NonOEMfrID
		{
			get
			{ return (m_Attributes["NonOEMfrID"].Value) == null;}
		}

		#endregion properties
	}

}

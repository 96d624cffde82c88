/*
 * Exposes one bool per part attribute, each true only when the matching entry in the inherited
 * m_Attributes table has a null Value; the constructor just forwards the table to IsNullHelper.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class NonOEPartIsNull : IsNullHelper
	{
		#region constructor

		public NonOEPartIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		/// <summary>
		/// Only a null Value yields true, so any stored non-null value, even an empty one, yields
		/// false.
		/// </summary>
		public bool MfrID
		{
			get
			{ return (m_Attributes["MfrID"].Value) == null;}
		}
		public bool NonOEMfrID
		{
			get
			{ return (m_Attributes["NonOEMfrID"].Value) == null;}
		}
		public bool NonOEPartNumber
		{
			get
			{ return (m_Attributes["NonOEPartNumber"].Value) == null;}
		}
		public bool Notes
		{
			get
			{ return (m_Attributes["Notes"].Value) == null;}
		}
		public bool OEPartNumber
		{
			get
			{ return (m_Attributes["OEPartNumber"].Value) == null;}
		}

		#endregion properties
	}

}

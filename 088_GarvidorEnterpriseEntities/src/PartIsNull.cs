/*
 * Reports whether each of three attributes in the inherited m_Attributes table has a null Value.
 * The constructor only forwards the AttributeHashtable to IsNullHelper.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class PartIsNull : IsNullHelper
	{
		#region constructor

		public PartIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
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

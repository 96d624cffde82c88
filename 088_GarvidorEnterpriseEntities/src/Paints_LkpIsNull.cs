/*
 * Reports whether each of four lookup attributes in the inherited m_Attributes table is null,
 * returning true only when the entry indexed by the property's literal key has a null Value.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class Paints_LkpIsNull : IsNullHelper
	{
		#region constructor

		public Paints_LkpIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool DatFile
		{
			get
			{ return (m_Attributes["DatFile"].Value) == null;}
		}
		public bool Description
		{
			get
			{ return (m_Attributes["Description"].Value) == null;}
		}
		public bool PaintCode
		{
			get
			{ return (m_Attributes["PaintCode"].Value) == null;}
		}
		public bool PType
		{
			get
			{ return (m_Attributes["PType"].Value) == null;}
		}

		#endregion properties
	}

}

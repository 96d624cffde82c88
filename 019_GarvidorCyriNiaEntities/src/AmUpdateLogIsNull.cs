/*
 * Maps five attribute columns to null flags. Each getter indexes m_Attributes by a literal key and
 * compares the stored Value with null on every read.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmUpdateLogIsNull : IsNullHelper
	{		
		public AmUpdateLogIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool AmUpdateStatus
		{
			get { return m_Attributes["AmUpdateStatus"].Value == null; }
		}

		public bool AmUpdateType
		{
			get { return m_Attributes["AmUpdateType"].Value == null; }
		}

		public bool FailureReg
		{
			get { return m_Attributes["FailureReg"].Value == null; }
		}

		public bool UpdatedReg
		{
			get { return m_Attributes["UpdatedReg"].Value == null; }
		}

		public bool UpdateLog
		{
			get { return m_Attributes["UpdateLog"].Value == null; }
		}
		
	}
}

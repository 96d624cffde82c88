/*
 * Checks the AuditMode entry of an attribute table, returning true when its Value is null and
 * false otherwise.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AuditEntry_TerminalIDIsNull : IsNullHelper
	{
		public AuditEntry_TerminalIDIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    public bool AuditMode 
    {
      get {return ((m_Attributes["AuditMode"].Value == null) ? true : false);}
    }
    #endregion
	}
}

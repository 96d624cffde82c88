/*
 * Gives the site entity an IsNull helper that only keeps the attribute table and offers no checks.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditPredictiveAuthSiteIsNull : IsNullHelper
    {
		public AuditPredictiveAuthSiteIsNull(AttributeHashtable attributes) : base(attributes){}
	}
}

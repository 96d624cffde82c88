/*
 * Bit flags for extra columns in entity table output; Default adds none.
 */
using System;

namespace Garvidor.Common.BaseEntities
{	
		#region EntityDataTableFlags
		[Flags]
		public enum EntityDataTableFlags
		{
			Default = 0x0,
			IncludeOBIDs = 0x1,
			IncludeFKs = 0x2
		}
		#endregion
}

using System;
using System.Collections.Generic;

namespace Garvidor.Architectural.LorbeRex.Legacy
{
	/// <summary>
	/// The header fields of a legacy message envelope, in the order they are written.
	/// </summary>
	public class HeaderFieldList : List<HeaderField>
	{
	}
}

using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Architectural.LorbeRex.Entities
{
	/// <summary>
	/// The three DataTypeCategory enumerations: Import, Packager and Send.
	/// </summary>
	[Serializable]
	public enum DataTypeCategoryEnum
	{
		/// <summary>
		/// Import enumeration that defines the message type.
		/// </summary>
		IMPORT = 0,
		/// <summary>
		/// Packager enumeration that defines the message type.
		/// </summary>
		PACKAGER = 1,
		/// <summary>
		/// Send enumeration that defines the message type.
		/// </summary>
		SEND = 2
	}
}

namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// Ao's Types of Configuration
	/// </summary>
	[Serializable()]
	public enum AoConfigurationTypeEnum
	{
		/// <summary>
		/// ao is configured to a private insurer
		/// </summary>
		Private = 0,
		/// <summary>
		/// ao is configured to a public insurer
		/// </summary>
		Insurer = 1,
		// configuration kinds 078 reads: custom (appointments) and location (lot inventory)
		Custom = 2,
		Location = 3
	}
}

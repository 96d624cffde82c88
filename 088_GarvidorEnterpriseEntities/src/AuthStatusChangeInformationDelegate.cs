namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// Delegate to report about AuthStatusDate changes
	/// </summary>
	public delegate void AuthStatusChangeInformationDelegate( Entity entity );
}

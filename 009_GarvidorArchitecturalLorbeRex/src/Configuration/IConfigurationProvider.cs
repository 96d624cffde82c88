/*
 * Declares the database name, login and password settings and a Load operation.
 */
namespace Garvidor.Architectural.LorbeRex.Configuration
{
	public interface IConfigurationProvider
	{
		string DatabaseName {get; }
		string DatabaseLogin { get; }
		string DatabasePassword { get; }

		void Load();
	}
}

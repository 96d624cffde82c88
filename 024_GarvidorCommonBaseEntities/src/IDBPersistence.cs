/*
 * Database settings: a query parameter character (a char here, a string in IPersistence) and a
 * settable connection string.
 */
namespace Garvidor.Common.BaseEntities
{
	public interface IDBPersistence
	{
		char QueryParameterCharacter();

		string ConnectionString
		{
			get;
			set;
		}
	}
}

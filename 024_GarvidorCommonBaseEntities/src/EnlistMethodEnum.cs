/*
 * Ways a persistence call can join or start a transaction; passed to IPersistence.Enlist.
 */
namespace Garvidor.Common.BaseEntities
{
	public enum EnlistMethodEnum
	{
		CreateOrEnlist,
		SupportsExisting,
		RequiresExisting,
		RequiresNew
	}
}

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
		RequiresNew,
		// The names the persistence parts give the same ways.
		EnlistOrRequire = CreateOrEnlist,
		SupportsTransaction = CreateOrEnlist,
		Always = CreateOrEnlist,
		RequireExisting = RequiresExisting,
		Required = RequiresNew,
		NewTransaction = RequiresNew,
		BEGIN_TRANSACTION = RequiresNew,
		Begin = CreateOrEnlist,
		Suppress,
		Not_Supported = Suppress,
		InRequired = CreateOrEnlist,
		BeginTransaction = RequiresNew,
		// 009's and 042's names
		User = CreateOrEnlist,
		OnOpen = CreateOrEnlist,
		Explicit = RequiresNew,
		UseNewConnection = RequiresNew,
		Delegate = CreateOrEnlist
	}
}

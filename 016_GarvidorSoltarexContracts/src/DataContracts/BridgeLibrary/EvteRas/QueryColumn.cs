namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas
{
    // A report configuration record named by the bridge service's GetAllQueryColumn; no member of it is
    // read or written in the tree, so it carries only the EntityModel key.
    public class QueryColumn : EntityModel
    {
    }
}

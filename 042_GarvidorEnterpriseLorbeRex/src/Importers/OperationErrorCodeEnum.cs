namespace Garvidor.Enterprise.LorbeRex.Importers
{
    /// <summary>
    /// The error codes the instruction mail importer puts into the mail confirmation (0 is success,
    /// -1 an assessment that could not be created).
    /// </summary>
    public enum OperationErrorCodeEnum
    {
        MailDataException = 1,
        Exception = 2
    }
}

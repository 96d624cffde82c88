namespace Garvidor.Enterprise.Common.WebReports.Utils
{

    #region Enumerations

    public enum MailActionEnum
    {
        Create,
        Copy,
        Reply,
        Delete
    }

    #endregion Enumerations
}

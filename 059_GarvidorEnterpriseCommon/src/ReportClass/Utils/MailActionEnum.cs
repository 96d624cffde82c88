/*
 * Mail actions Create, Copy, Reply and Delete, with explicit values 0 to 3.
 */
namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
    public enum MailActionEnum
    {
        Create = 0,
        Copy   = 1,
        Reply  = 2,
        Delete = 3
    }
}

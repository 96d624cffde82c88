/*
 * Origins of an attachment's bytes; Uninitialised is zero, the default for unset fields.
 */
namespace Garvidor.Enterprise.Business.FenvivexMessaging
{
    public enum AttachmentSource
    {
        Uninitialised,
        GetFromServer,
        SuppliedByClient
    }
}

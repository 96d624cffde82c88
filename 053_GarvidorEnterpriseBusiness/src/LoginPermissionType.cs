/*
 * Separates desktop logins from mobile logins, with fixed values zero and one.
 */
namespace Garvidor.Enterprise.Business
{
    public enum LoginPermissionType
    {
        Desktop = 0,
        Mobile = 1
    }
}

/*
 * Categories of admin service failure, backed by int values from zero.
 */
namespace Garvidor.Common.AdminServices.Exceptions
{
    public enum AdminServiceExceptionType : int
    {
        General,
        UnableToFindEmailTemplate,
        NoEmailAddressFound,
    }
}

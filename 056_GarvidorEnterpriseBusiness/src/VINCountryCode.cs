/*
 * Lists country codes; VINService sends the member name to the service.
 */
namespace Garvidor.Enterprise.Business
{
    public enum VINCountryCode
    {
        GB  
    }
}

/*
 * Lists language codes; VINService sends the member name to the service.
 */
namespace Garvidor.Enterprise.Business
{

    public enum VINLanuageCode
    {
        EN
    }
}

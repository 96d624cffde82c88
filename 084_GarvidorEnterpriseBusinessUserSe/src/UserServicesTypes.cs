/*
 * Declares an empty UserServicesTypes class and the BusRoleType kinds that SimpleBusRole stores.
 */
namespace Garvidor.Enterprise.Business.UserServicesTypes
{
    public class UserServicesTypes
    {
        public UserServicesTypes()
        { }
    }

    public enum BusRoleType
    {
        User,
        Group,
        Structure
    }
}

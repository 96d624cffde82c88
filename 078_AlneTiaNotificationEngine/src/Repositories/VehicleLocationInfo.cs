/*
 * Holds the display details of where a vehicle is kept (name, address, neighborhood, city, phone
 * and responsible person), as filled by GetAddressLocation.
 */
namespace AlneTia.NotificationEngine.Repositories
{
    public class VehicleLocationInfo
    {
        public string LocationName { get; set; }
        public string Address { get; set; }
        public string Neighborhood { get; set; }
        public string Phone { get; set; }
        public string City { get; set; }
        public string Responsible { get; set; }

        /// <summary>
        /// Builds a new instance on every read with all six strings empty rather than null, so a
        /// caller changing one never affects another.
        /// </summary>
        public static VehicleLocationInfo Empty
        {
            get
            {
                var value = string.Empty;

                return new VehicleLocationInfo()
                           {
                               Address = value,
                               City = value,
                               LocationName = value,
                               Neighborhood = value,
                               Phone = value,
                               Responsible = value,
                           };
            }
        }
    }
}

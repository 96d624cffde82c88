namespace Garvidor.Enterprise.Common.WebReports.Models
{
    /// <summary>
    /// This class contains vehicle details
    /// </summary>
    public class VehicleDetailsModel
    {
        public string VehicleType { get; set; }

        public int NumDoors { get; set; }

        public int NumSeats { get; set; }

        public string ManufDatCode { get; set; }

        public string ManufDatSubCode { get; set; }

        public string ManufacturerName { get; set; }

        public string ModelName { get; set; }

        public string OriginalManufacturerName { get; set; }

        public string OriginalModelName { get; set; }

        public string OriginalSubModelName { get; set; }

        public string PaintCodes { get; set; }

        public string SubModelName { get; set; }
    }
}

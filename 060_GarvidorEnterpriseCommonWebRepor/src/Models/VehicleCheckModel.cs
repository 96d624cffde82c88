namespace Garvidor.Enterprise.Common.WebReports.Models
{
    /// <summary>
    /// Define the members of the check model.
    /// </summary>
    public class VehicleCheckModel
    {
        /// <summary>
        /// Name of the check.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Note regarding the check.
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Indicates if the check is required.
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// Type of the check.
        /// </summary>
        public string VCType { get; set; }

        /// <summary>
        /// Identifier of the server type.
        /// </summary>
        public int VCTypeInt { get; set; }

        /// <summary>
        /// Value of the check.
        /// </summary>
        public int Value { get; set; }

        public string Description { get; set; }

        public string ValueEx { get; set; }
    }
}

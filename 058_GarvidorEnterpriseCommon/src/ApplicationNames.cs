using Garvidor.Enterprise.Entities;


namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Class that provides the display names of the systems.
    /// </summary>
    public static class ApplicationNames
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <param name="system">The system.</param>
        /// <returns></returns>
        public static string GetName(SystemEnum system)
        {
            switch(system)
            {
                case SystemEnum.ZendarexFnol:
                    return "FNOL";
                default:
                    return system.ToString();
            }
        }
    }
}

using System;

namespace AlneTia.NotificationEngine.DataModels
{
    /// <summary>
    /// A role available to a company.
    /// </summary>
    public class RoleModel
    {
        public Guid RoleID { get; set; }
        public string RoleName { get; set; }
        public string RoleDescription { get; set; }
    }
}

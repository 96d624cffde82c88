/*
 * Carries one responsible user's id, display name and email address.
 */
namespace AlneTia.NotificationEngine.DataModels
{
    public class ResponsibleUserModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
    }
}

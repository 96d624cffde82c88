/*
 * Pairs an insurer id with its name, as returned by GetInsurerList.
 */
namespace AlneTia.NotificationEngine.DataModels
{
    public class InsurerModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}

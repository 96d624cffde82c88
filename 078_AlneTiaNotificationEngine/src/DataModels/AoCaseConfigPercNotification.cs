/*
 * Links one case configuration id to one AoLocationPercNotification object.
 */
namespace AlneTia.NotificationEngine.DataModels
{
    public class AoCaseConfigPercNotification
    {
        public string AoCaseConfigurationId { get; set; }
        public AoLocationPercNotification AoLocationPercNotification { get; set; }
    }
}

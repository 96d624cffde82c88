namespace AlneTia.NotificationEngine.DataModels
{
    /// <summary>
    /// One configured percentage of a location's allowed days at which a notification is due.
    /// </summary>
    public class AoLocationPercNotification
    {
        public string AoLocationPercNotificationId { get; set; }
        public string Description { get; set; }
        public decimal Value { get; set; }
    }
}

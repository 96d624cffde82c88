namespace AlneTia.NotificationEngine
{
    public enum NotificationTypes
    {
        Status,
        LocationInventory,
        Appointment
    }
}

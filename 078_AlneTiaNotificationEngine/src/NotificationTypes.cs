namespace AlneTia.NotificationEngine
{
    public enum NotificationTypes
    {
        Status,
        LocationInventory,
        Appointment,
        // 045's notice of an AO event: the status notification
        EventOccurred = Status
    }
}

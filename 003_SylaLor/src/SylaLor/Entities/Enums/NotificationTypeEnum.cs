namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Kind of a received push notification; its number is stored as text.
    /// </summary>
    public enum NotificationTypeEnum
    {
        HighLight = 1,
        IssueFeedBack = 2,
        Alert = 3,
        MultipleAlert = 4,
        UpdateNewVersion = 5
    }
}

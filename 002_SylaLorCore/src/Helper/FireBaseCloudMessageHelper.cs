namespace SylaLor.Core.Helper
{
    /// <summary>
    /// Push-message topics. The app carries no push-messaging service (notices are read from the
    /// notice list), so it has no topics to subscribe to.
    /// </summary>
    public static class FireBaseCloudMessageHelper
    {
        /// <summary>
        /// Subscribes the device to the topics every user receives: none without a push service.
        /// </summary>
        public static void SubscribedAllTopic()
        {
        }
    }
}

using System;

namespace ILVSLib.Notifications
{
    public static class NotificationsManager
    {
        public static void SendNotification(object msg) { throw new NotImplementedException(); }
        public static void BeginNtfctnsBlock() { throw new NotImplementedException(); }
        public static void EndNtfctnsBlock() { throw new NotImplementedException(); }
    }
}

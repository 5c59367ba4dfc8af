using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ILVSLib.Notifications
{
    /// <summary>Sends the program's notification messages to the listeners of NotificationSent.</summary>
    public static class NotificationsManager
    {
        private static readonly List<object> s_Queue = new List<object>();
        private static int s_BlockLevel;

        /// <summary>Raised for every notification sent.</summary>
        public static event Action<object> NotificationSent;

        /// <summary>Sends msg now, or at the end of the current block (equal messages once).</summary>
        public static void SendNotification(object msg)
        {
            if (s_BlockLevel > 0)
            {
                if (!s_Queue.Any(q => Same(q, msg, 0)))
                    s_Queue.Add(msg);
                return;
            }
            NotificationSent?.Invoke(msg);
        }

        /// <summary>Starts a block: notifications are held until the matching EndNtfctnsBlock.</summary>
        public static void BeginNtfctnsBlock()
        {
            s_BlockLevel++;
        }

        /// <summary>Ends a block; at the outermost end the held notifications are sent.</summary>
        public static void EndNtfctnsBlock()
        {
            if (s_BlockLevel == 0 || --s_BlockLevel > 0)
                return;
            object[] held = s_Queue.ToArray();
            s_Queue.Clear();
            foreach (object msg in held)
                SendNotification(msg);
        }

        private static bool Same(object a, object b, int depth)
        {
            if (Equals(a, b))
                return true;
            if (a == null || b == null || a.GetType() != b.GetType() || a is string || a.GetType().IsValueType || depth > 1)
                return false;
            return a.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0)
                .All(p => Same(p.GetValue(a, null), p.GetValue(b, null), depth + 1));
        }
    }
}

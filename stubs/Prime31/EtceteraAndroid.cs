// Stands in for the local-notification side of Prime31's Etcetera plugin on Android: the device's
// pending local notifications, by id, which a test schedules and the game cancels.
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
    public static class EtceteraAndroid
    {
        /// <summary>The ids of the notifications waiting to be shown.</summary>
        public static readonly List<int> pendingNotifications = new List<int>();

        static EtceteraAndroid()
        {
            Time.Resetting += pendingNotifications.Clear;
        }

        public static void cancelAllNotifications()
        {
            pendingNotifications.Clear();
        }

        public static void cancelNotification(int notificationId)
        {
            pendingNotifications.RemoveAll(id => id == notificationId);
        }
    }
}

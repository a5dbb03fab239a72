// Stand-in for the phone's notifications, which can't be shown here: SendCustom writes what it
// schedules to standard output.
using System;
using UnityEngine;

namespace SimpleAndroidNotifications
{
    public enum NotificationIcon{Star}

    public class NotificationParams
    {
        public int Id;
        public TimeSpan Delay;
        public string Title;
        public string Message;
        public string Ticker;
        public bool Sound;
        public bool Vibrate;
        public bool Light;
        public NotificationIcon SmallIcon;
        public Color SmallIconColor;
        public string LargeIcon;
    }

    public static class NotificationManager
    {
        /// <summary>
        /// Only prints the title and message, unlike the plugin, which schedules an Android
        /// notification; sound, vibration, light, icons and ticker are ignored.
        /// </summary>
        public static void SendCustom(NotificationParams notificationParams){
            Console.WriteLine("Notification "+notificationParams.Id+" due "+DateTime.Now.Add(notificationParams.Delay).ToString("yyyy-MM-dd HH:mm")
                +": "+notificationParams.Title+": "+notificationParams.Message);
        }
    }
}

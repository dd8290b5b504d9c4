/*
 * Plain data holder for a notification message, its id, its type and a close-button flag.
 */
using System;

namespace Mileto.Library.Entities
{
    public class Notification
    {
        public string Message { get; set; }
        public int Id { get; set; }
        public NotificationType Type {get;set;}
        public bool ShowCloseButton { get; set; }
    }

}

/*
 * MVVM Light notification with empty text that carries a string dictionary as content; receivers
 * tell it apart by type.
 */
using GalaSoft.MvvmLight.Messaging;
using System.Collections.Generic;

namespace GarvaVia.Messenger
{
    public class OnLoginCompleteMessage : NotificationMessage<Dictionary<string, string>>
    {
        public OnLoginCompleteMessage(Dictionary<string, string> content) : base(content, string.Empty)
        {
        }
    }
}

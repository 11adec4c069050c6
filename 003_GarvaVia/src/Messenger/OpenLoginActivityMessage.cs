/*
 * MVVM Light notification with empty text, so receivers tell it apart only by its type.
 */
using GalaSoft.MvvmLight.Messaging;

namespace GarvaVia.Messenger
{
    public class OpenLoginActivityMessage : NotificationMessage
    {
        public OpenLoginActivityMessage() : base(string.Empty)
        {
        }
    }
}

using System;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// Plain stand-in of the platform's push service (the device's push registration on Android):
    /// not the service itself. It gives the registration id this device gets pushes under.
    /// </summary>
    public class PushService
    {
        public string RegistrationId { get; } = Guid.NewGuid().ToString("N");
    }
}

/*
 * Request that pairs this device's id with its push registration id.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class RegisterPushNotificationRequest
	{
		public string DeviceId { get; set; }
		public string RegistrationId { get; set; }
	}
}

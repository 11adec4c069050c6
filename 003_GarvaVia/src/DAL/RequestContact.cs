/*
 * Request for a contact request; its only field is the chain id.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class RequestContactRequest
	{
		public string ChainId { get; set; }
	}
}

/*
 * Envelope whose data payload is the Company sent by the server.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class GetCompanyResponse : BaseResponse<Company>
	{

	}
}

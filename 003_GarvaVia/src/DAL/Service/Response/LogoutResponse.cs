/*
 * Logout result carrying only the common base response fields.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL.Service.Response
{
    public class LogoutResponse : BaseResponse
	{
        
    }
}

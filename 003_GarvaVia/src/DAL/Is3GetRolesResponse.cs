/*
 * Roles response: the base result fields plus a list of role names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarvaVia.DAL
{
	public class Is3GetRolesResponse : BaseResponse
    {
        public List<string> Roles { get; set; }
	}
}

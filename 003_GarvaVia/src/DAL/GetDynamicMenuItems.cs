/*
 * Envelope whose data payload is a list of DynamicMenuItem entries.
 */
using Newtonsoft.Json;
using GarvaVia.Model;
using System.Collections.Generic;

namespace GarvaVia.DAL
{
	public class GetDynamicMenuItemsResponse : BaseResponse<List<DynamicMenuItem>>
	{

	}
}

/*
 * Member card info lookup by user and card id, returning a MemberCard.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class GetCardInfoRequest
	{
		public string UserId { get; set ;}
		public string MemberCardId { get; set; }
	}

	public class GetCardInfoResponse : BaseResponse<MemberCard>
	{
		
	}
}

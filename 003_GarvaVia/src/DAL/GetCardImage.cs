/*
 * Member card image lookup: the request names user and card, and the response returns image and
 * sticker strings.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{	
	public class GetCardImageRequest
	{
		public string UserId { get; set ;}
		public string MemberCardId { get; set; }
	}

	public class GetCardImageResponse : BaseResponse
	{
		public string CardImage { get; set; }
        public string CardSticker { get; set; }
	}
}

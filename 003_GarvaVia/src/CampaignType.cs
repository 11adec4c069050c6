/*
 * Campaign kinds as integers: AppFront 0, Offer 1, FindHome 2, Benefit 4.
 */
namespace GarvaVia
{
	public enum CampaignType
	{
			AppFront = 0,
			Offer,
			FindHome,
			Benefit = 4
	}
}

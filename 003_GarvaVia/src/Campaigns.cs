/*
 * A concrete list type for Campaign items that adds nothing to CampaignList.
 */
namespace GarvaVia
{
    public class Campaigns : CampaignList<Campaign>
    {
    }
}

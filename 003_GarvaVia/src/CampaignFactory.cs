/*
 * Builds a fixed set of sample campaigns from four parallel lists. Create makes one campaign per
 * entry of the image list, taking the title, description and link at the same index. The title,
 * description and link lists hold four entries each, but only indexes 0 and 1 are read.
 */
using System.Collections.Generic;

namespace GarvaVia
{
	public class CampaignFactory
	{
		static List<string> _campaignLinks = new List<string> { "FindHome", "Offers", "http://www.coop-housing.example/project-one", "http://www.coop-housing.example/project-two" };
		static List<string> _offerCampaignImages = new List<string> { 
			"http://www.benefitcard.example/~/media/testbilder_app/forsikring/tyv-appfront.jpg",
			"http://www.benefitcard.example/~/media/testbilder_app/forretningsforsel/forretningsforsel.jpg" 
		};

		static List<string> _titles = new List<string> { "Forsikring for medlemmer", "Tjenester for boligselskap", "Eierskifteforsikring", "Forsikring for medlemmer" };
		static List<string> _description = new List<string> { "Gode forsikringer på alt du eier", "Regnskap, generalforsamling, rådgivning", "Trygghet for boligselgere", "Skadeforsikring for medlemmer av" };
		public static List<Campaign> Create()
		{
			List<Campaign> campaigns = new List<Campaign>();

			// The image list sets the count. With two images, index 0 gets "FindHome" as its link
			// and index 1 gets "Offers", so the two web addresses in the link list go unused.
			for (int index = 0; index < _offerCampaignImages.Count; index++)
			{
				campaigns.Add(new Campaign { 
					Name = _titles[index] , 
					Description = _description[index],
					ImageUrl = _offerCampaignImages[index],
					Link = _campaignLinks[index],
				});
			}
			return campaigns;
		}
	}
}

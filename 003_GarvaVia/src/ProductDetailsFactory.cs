/*
 * Builds four offer items from three parallel static lists of image file names, titles and
 * descriptions, matched by position.
 */
using System.Collections.Generic;


namespace GarvaVia
{
	public class ProductDetailsFactory
	{
        
		static List<string> _productList = new List<string>()
		{
			"offer_campaign1.jpg",
			"offer_campaign2.jpg",
			"offer_campaign3.jpg",
			"offer_campaign4.jpg"
		};

		static List<string> _titles = new List<string>()
		{
			"Tjenester for boligbyggelag",
			"Totalforsikring",
			"Eierskifteforsikring",
			"Forsikring for medlemmer"
		};
		
		
		static List<string> _description = new List<string>()
		{
			"Vi tilrettelegger produkter og tjenester",
			"Den komplette forsikringsløsningen",
			"Trygghet for boligselgere",
			"Skadeforsikring for medlemmer av boligbyggelag"
		};
		
		/// <summary>
		/// Each call makes new items. The loop runs to _productList.Count and reads _titles and
		/// _description at the same i, so those two lists need at least as many entries or indexing
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public static List<ProductItem> Create()
		{		
			var rows = new List<ProductItem>();
			
			for (int i = 0; i < _productList.Count; i++)
            {
				rows.Add(new ProductItem 
				{ 
					Name = _titles[i],
					LongDescription = _description[i],
					ImageUrl = _productList[i]
				}); 
            }
			
			return rows;
		}
	}
		
	
}

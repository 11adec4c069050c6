/*
 * Declares the response type whose data is a list of categories.
 */
using System.Collections.Generic;
using GarvaVia.DAL;

namespace GarvaVia
{
    public class GetCategoriesResponse : BaseResponse<List<Category>>
    {
		public GetCategoriesResponse () 
		{}
    }
}

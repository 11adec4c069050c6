/*
 * Wraps one Category for display and gives views two flags for choosing between an image alone and
 * an image with its name.
 */
using GarvaVia.Model;

namespace GarvaVia.ViewModel
{
    public class CategoryViewModel : BaseViewModel<Category>
    {
        public CategoryViewModel(Category model)
        {
            Model = model;
        }

        /// <summary>
        /// True only when both ImageUrl and Name are non-null and non-empty. An image with a blank
        /// name gives false.
        /// </summary>
        public bool HasTextAndImage
        {
            get
            {
                bool hasImageAndText = false;

                if (!string.IsNullOrEmpty(Model.ImageUrl) && !string.IsNullOrEmpty(Model.Name))
                {
                    hasImageAndText = true;
                }

                return hasImageAndText;
            }
        }

        public bool HasImage
        {
            get
            {
                bool hasImage = false;

                // Depends on ImageUrl alone, so a category with an image but no name is still true
                // here.
                if (!string.IsNullOrEmpty(Model.ImageUrl))
                {
                    hasImage = true;
                }

                return hasImage;
            }
        }
    }
}

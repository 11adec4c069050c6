namespace GarvaVia
{
    /// <summary>
    /// Navigation parameter that opens a product page on one product.
    /// </summary>
    public class ProductDetailParam
    {
        public string ProductId { get; set; }
        public bool ShowOnlyOneProduct { get; set; }
    }
}

namespace GarvaVia.Model
{
    /// <summary>
    /// A payment card as the Storebox card API lists it, under the API's own names. Deleting uses
    /// ExternalCardId.
    /// </summary>
    public class StoreboxCreditCard
    {
        public string ExternalCardId { get; set; }
        public string MaskedCardNumber { get; set; }
        public string CardType { get; set; }
    }
}

using GarvaVia.ViewModel;

namespace GarvaVia
{
    /// <summary>
    /// Navigation keys under short names; each is the ViewModelLocator key of the same page.
    /// </summary>
    public static class PageKey
    {
        public const string ActivateCardBankAccount = ViewModelLocator.ActivateCardBankAccountKey;
        public const string ActivateCardAdditionInfo = ViewModelLocator.ActivateCardAdditionInfoKey;
        public const string BonusTransaction = ViewModelLocator.BonusTransactionKey;
        public const string ExternalLink = ViewModelLocator.ExternalLinkKey;
    }
}

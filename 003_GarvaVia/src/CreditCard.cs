using Newtonsoft.Json;

namespace GarvaVia
{
    /// <summary>
    /// A member's bank account for bonus payout. The local Id is the SQLite key; the server's id is
    /// ServerId.
    /// </summary>
    public class CreditCard : BaseAutoIncrease
    {
        private string _cardNumber;
        private string _accountNumber;
        private bool _isPayoutAccount;
        private int _serverId;
        private string _errorMessage;

        [JsonProperty("cardnumber")]
        public string CardNumber
        {
            get { return _cardNumber; }
            set { Set(() => CardNumber, ref _cardNumber, value); }
        }

        [JsonProperty("accountnumber")]
        public string AccountNumber
        {
            get { return _accountNumber; }
            set { Set(() => AccountNumber, ref _accountNumber, value); }
        }

        [JsonProperty("ispayoutaccount")]
        public bool IsPayoutAccount
        {
            get { return _isPayoutAccount; }
            set { Set(() => IsPayoutAccount, ref _isPayoutAccount, value); }
        }

        [JsonProperty("id")]
        public int ServerId
        {
            get { return _serverId; }
            set { Set(() => ServerId, ref _serverId, value); }
        }

        /// <summary>
        /// The server's complaint about this card when a save fails.
        /// </summary>
        [JsonProperty("errormessage")]
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { Set(() => ErrorMessage, ref _errorMessage, value); }
        }

        /// <summary>
        /// Local only: marks a card the last save changed.
        /// </summary>
        [JsonIgnore]
        public bool Updated { get; set; }
    }
}

/*
 * A contact entry for a chain, read from its JSON keys and set through the Set helper inherited
 * from BaseAutoIncrease. Disable and ToggleTime are client-side state that Json.NET neither reads
 * nor writes.
 */
using Newtonsoft.Json;

namespace GarvaVia
{
    public class ContactInfo : BaseAutoIncrease
    {
        private string _ixvitoId;
        /// <summary>
        /// ChainId is a string here, while Chain.ChainId is an int, so comparing the two needs a
        /// conversion.
        /// </summary>
        private string _chainId;
        private string _label;
        private string _buttonText;
        private string _receipt;

        [JsonProperty("prilaza_ixvito_id")]
        public string IxvitoId
        {
            get { return _ixvitoId; }
            set { Set(() => IxvitoId, ref _ixvitoId, value); }

        }

        [JsonProperty("prilaza_chain_id")]
        public string ChainId
        {
            get { return _chainId; }
            set { Set(() => ChainId, ref _chainId, value); }
        }

        [JsonProperty("labeltext")]
        public string Label
        {
            get { return _label; }
            set { Set(() => Label, ref _label, value); }
        }

        [JsonProperty("buttontext")]
        public string ButtonText
        {
            get
            {
                return _buttonText;
            }
            set
            {
                Set(() => ButtonText, ref _buttonText, value);
            }
        }

        /// <summary>
        /// ReceiptText is backed by _receipt, so the field name differs from both the property and
        /// the JSON key "receipttext".
        /// </summary>
        [JsonProperty("receipttext")]
        public string ReceiptText
        {
            get
            {
                return _receipt;
            }
            set
            {
                Set(() => ReceiptText, ref _receipt, value);
            }
        }

        /// <summary>
        /// Not serialized, so the value exists only on this object.
        /// </summary>
        [JsonIgnore]
        public bool Disable { get; set; }

        [JsonIgnore]
        public long ToggleTime { get; set; }
    }
}

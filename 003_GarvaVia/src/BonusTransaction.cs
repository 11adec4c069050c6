/*
 * One bonus transaction, with every stored property set through BaseEntity's Set helper.
 * BonusNumber derives a float from the free-text Bonus value.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace GarvaVia
{
    public class BonusTransaction : BaseEntity
    {
        private string _title;
        private string _bonus;
        private DateTime _date;
        private string _purchase;

        [JsonProperty("title")]
        public string Title {
            get { return _title; }

            set { Set(() => Title, ref _title, value); }
        }

        [JsonProperty("bonus")]
        public string Bonus {
            get { return _bonus; }
            set { Set(() => Bonus, ref _bonus, value); }
        }

        /// <summary>
        /// Splits Bonus on runs of whitespace and parses the second piece with float.TryParse. For
        /// example, "Bonus 239" gives 239, while a one-word text or an unparsable second piece
        /// gives 0. Bonus must be non-null, because Regex.Split throws on null.
        /// </summary>
        public float BonusNumber
        {
            get
            {
                var bonusParts = System.Text.RegularExpressions.Regex.Split(_bonus, "\\s+");
                if (bonusParts.Count() > 1)
                {
                    float fValue;
                    if (!float.TryParse(bonusParts[1], out fValue))
                    {
                        return 0;
                    }
                    else
                        return fValue;
                }
                else return 0;
            }

        }

        /// <summary>
        /// On reading, NullValueHandling.Ignore skips a JSON null, so Date keeps its current value
        /// instead of failing to convert null into a non-nullable DateTime.
        /// </summary>
        [JsonProperty("date", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime Date {
            get { return _date; }
            set { Set(() => Date, ref _date, value); } 
        }

        /// <summary>
        /// Amount is backed by _purchase, so the field name differs from both the property and the
        /// JSON key.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount {
            get { return _purchase; }
            set { Set(() => Amount, ref _purchase, value); }
        }
    }
}

using Newtonsoft.Json;

namespace GarvaVia.Model
{
    /// <summary>
    /// The birth year of one resident of the member's household. IncreaseId orders the list.
    /// </summary>
    public class BirthYearResident : BaseAutoIncrease
    {
        private int _year;
        private int _increaseId;
        private string _userId;

        [JsonProperty("year")]
        public int Year
        {
            get { return _year; }
            set { Set(() => Year, ref _year, value); }
        }

        [JsonProperty("increaseid")]
        public int IncreaseId
        {
            get { return _increaseId; }
            set { Set(() => IncreaseId, ref _increaseId, value); }
        }

        [JsonProperty("userid")]
        public string UserId
        {
            get { return _userId; }
            set { Set(() => UserId, ref _userId, value); }
        }
    }
}

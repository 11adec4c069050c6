/*
 * Base observable entity whose Id is neither a SQLite column nor serialized to JSON.
 */
using SQLite;
using Newtonsoft.Json;
using Keen.Core;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace GarvaVia
{
    public abstract class BaseEntity : ObservableObject, IEntity
    {
        [Ignore]
        [JsonIgnore]
        public int Id { get; set; }

    }
}

/*
 * Base observable entity whose Id is an auto-increment SQLite primary key, omitted from JSON.
 */
using SQLite;
using Newtonsoft.Json;
using Keen.Core;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace GarvaVia
{
    public abstract class BaseAutoIncrease : ObservableObject, IEntity
    {
        [PrimaryKey, AutoIncrement]
        [JsonIgnore]
        public int Id { get; set; }
    }
}

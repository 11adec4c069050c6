/*
 * Contract for objects identified by a settable integer Id.
 */
namespace GarvaVia
{
    public interface IEntity
    {
        int Id { get; set; }
    }
}

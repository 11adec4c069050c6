/*
 * Form states View 0, Edit 1 and Add 2.
 */
namespace GarvaVia
{
    public enum FormMode
    {
        View,
        Edit,
        Add
    }
}

/*
 * Parent of resident birth-date view models, exposing their collection and a delete command that
 * takes one item.
 */
using GalaSoft.MvvmLight.Command;
using GarvaVia.ViewModel;
namespace GarvaVia.Interface
{
    public interface IBirthYearResidentParent
    {
        RangeUpdateCollection<ResidentBirthDateViewModel> ListBirthYearResidentModel { get; }
        RelayCommand<ResidentBirthDateViewModel> DeleteBirthYearCommand { get; }
    }
}

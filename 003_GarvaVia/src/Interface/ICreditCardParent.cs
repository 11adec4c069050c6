/*
 * Parent of credit-card item view models, exposing their collection and a delete command that
 * takes one item.
 */
using GalaSoft.MvvmLight.Command;
using GarvaVia.ViewModel;
namespace GarvaVia.Interface
{
    public interface ICreditCardParent
    {
        RelayCommand<CreditCardItemViewModel> DeleteCreditCardCommand { get; }
        RangeUpdateCollection<CreditCardItemViewModel> ListCreditCard { get; }
    }
}

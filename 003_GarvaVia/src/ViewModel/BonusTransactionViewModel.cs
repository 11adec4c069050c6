/*
 * Exposes BonusTransaction models through the shared base view model and adds nothing of its own.
 */
using GarvaVia.Model;

namespace GarvaVia.ViewModel
{
    public class BonusTransactionViewModel : BaseViewModel<BonusTransaction>
    {
        public BonusTransactionViewModel()
        {
        }
    }
}

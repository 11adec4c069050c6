/*
 * Shows the benefit campaigns in Model, which the constructor creates empty. ApplyDefaultValue
 * hands Model to a new BenefitCampaignCollection and starts LoadCampaignsCommand, so loading needs
 * that call first. A tapped image index is passed on to that campaign's own SelectCampaignCommand.
 */
using GalaSoft.MvvmLight.Command;
using GarvaVia.Helpers;
using GarvaVia.Navigator;
using GarvaVia.ViewModel.CampaignLoader;

namespace GarvaVia.ViewModel
{
    /// <summary>
    /// The member-benefits tab opened by the menu's offers button: the benefit campaigns in Model.
    /// </summary>
    public class BenefitsTabViewModel : BaseViewModel<OptimizedObservableCollection<CampaignViewModel>, CampaignViewModel>
    {
        /// <summary>
        /// Created in ApplyDefaultValue from Model; LoadCampaignsCommand needs it.
        /// </summary>
        private BenefitCampaignCollection _campaignCollection;
        private RelayCommand _loadCampaignsCommand;
        private RelayCommand<int> _campaignImageSelectedCommand;
        private RelayCommand _backCommand;

        public RelayCommand LoadCampaignsCommand
        {
            get
            {
                return DoCommand(ref _loadCampaignsCommand, async () =>
                {
                    // Throws if run before ApplyDefaultValue, while _campaignCollection is still
                    // null.
                    await _campaignCollection.LoadCampaigns();
                });
            }
        }

        public RelayCommand<int> CampaignImageSelectedCommand
        {
            get
            {
                return DoCommand(ref _campaignImageSelectedCommand, (int selectedIndex) =>
                {
                    // Out-of-range indexes, such as -1 or Count, are ignored instead of throwing.
                    if (selectedIndex >= 0 && selectedIndex < Model.Count)
                    {
                        Model[selectedIndex].SelectCampaignCommand.Execute(null);
                    }
                });
            }
        }

        public RelayCommand BackCommand
        {
            get
            {
                return DoCommand(ref _backCommand, () => Navigator.GoBack());
            }
        }

        public BenefitsTabViewModel(IBBLNavigationService navigator, ILoadingService loading)
        {
            _navigator = navigator;
            _loading = loading;
            Model = new OptimizedObservableCollection<CampaignViewModel>();
        }

        /// <summary>
        /// The campaigns load each time the tab is set up.
        /// </summary>
        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            // A new collection is created on each setup, wrapping the same Model instance.
            _campaignCollection = new BenefitCampaignCollection(Model);
            // Execute starts the async load and returns at once, so ApplyDefaultValue finishes
            // before the campaigns arrive.
            LoadCampaignsCommand.Execute(null);
        }
    }
}

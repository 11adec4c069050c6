/*
 * Backs the membership card screen. BarCode and CardUrl raise change notifications through Set for
 * binding. ApplyDefaultValue seeds them from the logged-in user and the cached company, and
 * GetCardImageCommand refreshes the card image from the server. BackCommand navigates back, and
 * SendUserBehavior records the visit under this screen's own name.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GarvaVia.Model;
using GarvaVia.Navigator;
using System;

namespace GarvaVia
{
    public class MembershipCardViewModel : BaseViewModel<MemberCard>
    {
        private RelayCommand _backCommand;
        private RelayCommand _getCardImageCommand;

        private string _txtBarCode;
        private string _cardImage;
        private string _cardSticker;

        /// <summary>
        /// Stores the injected navigator, dialog and loading services in fields declared by the
        /// base class.
        /// </summary>
        public MembershipCardViewModel(IBBLNavigationService navigator, IDialogService dialogService, ILoadingService loading) 
        {
            _navigator = navigator;
            _dialog = dialogService;
            _loading = loading;
        }

        //--------- Data binding ----
        public string BarCode
        {
            get
            {
                return _txtBarCode;
            }
            set
            {
                Set(() => BarCode, ref _txtBarCode, value);
            }
        }

        public string CardUrl
        {
            get { return _cardImage; }
            set
            {
                Set(() => CardUrl, ref _cardImage, value);
            }
        }

        //---------- Command Button -------
        public RelayCommand BackCommand
        {
            get
            {
                return DoCommand(ref _backCommand, () =>
                {
                    Navigator.GoBack();
                    return;
                }, null);
            }
        }

        public RelayCommand GetCardImageCommand
        {
            get
            {
                return DoCommand(ref _getCardImageCommand, async () =>
                {
                    var manager = new UserManager();

                    GetCompanyResponse result = await manager.GetCompanyInfo();
                    // When IsSessionKeyNotCorrect reports true, CardUrl keeps its previous value;
                    // a response without Data sets it to null.
                    if (IsSessionKeyNotCorrect(result))
                    {
                        return;
                    }
             
                    CardUrl = result.Data?.CardImage;
                }, null);
            }
        }

        //---- Function --------------
        public override async void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            BarCode = BaseApp<User>.Instance.User.BarCode;
                	
            // The card image is filled here only when company data is already cached; otherwise
            // CardUrl keeps its value until GetCardImageCommand fetches it.
            if(UserManager.Company != null)
            {
                CardUrl = UserManager.Company.CardImage;
            }
        }

        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);

            // Reports this screen as "PageMainMenu_MembershipCard" with the action "View", plus
            // when it was opened and how long it stayed open; the other arguments are null.
            KeenManager.Keen.SendScreenBehavior("PageMainMenu_MembershipCard", null, null, null, null, timeAccess, timeStay, "View", null, null);
        }
    }
}

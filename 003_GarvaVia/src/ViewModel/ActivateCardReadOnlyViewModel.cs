using System;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.Implementation;
using GarvaVia.Interface;
using GarvaVia.Navigator;
using GarvaVia.Resources;

namespace GarvaVia.ViewModel
{
    /// <summary>
    /// Shown after an Is3 login whose member card is not activated yet: the Is3 profile as Model,
    /// read only, and the command that activates the card with it.
    /// </summary>
    public class ActivateCardReadOnlyViewModel : BaseViewModel<Is3User>
    {
        private RelayCommand _activateCommand;

        /// <summary>
        /// Activates the card with the Is3 profile. The activated member is then stored and the
        /// member menu opens, as after an activated login (ActivatedUserState); a failure shows the
        /// server's message.
        /// </summary>
        public RelayCommand ActivateCommand
        {
            get
            {
                return DoCommand(ref _activateCommand, async () =>
                {
                    _loading.Show();
                    var response = await new CardManager().Is3ActivateCard(Model.Is3Id, Model.Email, Model.Mobile, Model.Birthdate);
                    if (IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }
                    _loading.Hide();
                    if (response.Success && response.Data != null)
                    {
                        new LoginContext(new ActivatedUserState()) { User = response.Data, Is3User = Model }.Request();
                    }
                    else
                    {
                        await Dialog.ShowError(response.Error?.Message ?? AppResources.ErrorSorryTryAgain, AppResources.ErrorLabel, AppResources.ButtonOK, () => { });
                    }
                });
            }
        }

        public ActivateCardReadOnlyViewModel(IBBLNavigationService navigator, IDialogService dialog, ILoadingService loading, IWebViewDialog webViewDialog)
            : base(navigator, dialog, loading)
        {
            _webViewDialog = webViewDialog;
        }

        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            KeenManager.Keen.SendScreenBehavior(KeenManager.ActivateCard_ReadOnly, null, null, null, null, timeAccess, timeStay, KeenManager.BehaviorType_View);
        }
    }
}

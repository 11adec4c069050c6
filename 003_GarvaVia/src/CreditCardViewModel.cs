/*
 * Keeps the user's credit cards as a collection of item view models and drives a screen-level mode
 * of View, Add or Edit over them. InitCommand fills the collection from CreditCardManager, using
 * the server first and local storage as a fallback. The add, edit, save and delete commands
 * validate every item. They send the whole resulting card set to CreditCardManager.SaveCards,
 * write the returned cards to local storage and push mode, error and focus changes down to each
 * item. NewItem is shared state between the load, add, cancel and save paths: it holds the card
 * currently being added.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using GarvaVia.DAL;
using GarvaVia.Interface;
using GarvaVia.Navigator;
using GarvaVia.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GarvaVia
{
    /// <summary>
    /// Model is the card collection, and ListCreditCard exposes it. Every item view model is built
    /// with this instance as its ICreditCardParent.
    /// </summary>
    public class CreditCardViewModel : BaseViewModel<RangeUpdateCollection<CreditCardItemViewModel>>, ICreditCardParent
    {
        /// <summary>
        /// Each command field is passed by reference to DoCommand in the matching property getter.
        /// </summary>
        private RelayCommand _backCommand;
        private RelayCommand _initCommand;
        private RelayCommand _editCommand;
        private RelayCommand _cancelCommand;
        private RelayCommand _addCommand;
        private RelayCommand _saveAddCommand;
        private RelayCommand _logoutCommand;
        private RelayCommand _clearAddErrorCommand;
        private RelayCommand _saveEditCommand;
        /// <summary>
        /// Screen-level mode; each item view model also has its own Mode, which the commands set
        /// separately.
        /// </summary>
        private FormMode _mode;
        /// <summary>
        /// Card being added; it is reused, replaced or cleared by AddCommand, ResetAllCardToView
        /// and the load and save paths.
        /// </summary>
        private CreditCardItemViewModel _newItem;
        /// <summary>
        /// Set during a server load and cleared by cancel and save; its only read is the branch
        /// test at the end of LoadedCreditFromServer.
        /// </summary>
        private bool _mustEdit;
        /// <summary>
        /// Cleared together with NewCardNumberError whenever ResetAllCardToView leaves Add mode
        /// with removeNewItem true.
        /// </summary>
        private string _newCardNumber = string.Empty;
        private string _newCardNumberError = string.Empty;

        /// <summary>
        /// True after a successful server load, false when cards came from local storage instead.
        /// </summary>
        public bool IsServiceSuccess { get; set; }

        public RangeUpdateCollection<CreditCardItemViewModel> ListCreditCard => Model;
        /// <summary>
        /// Gets the BackCommand.
        /// </summary>
        public RelayCommand BackCommand
        {
            get
            {
                return DoCommand(ref _backCommand, () =>
                {
                    // Leaving the screen while adding or editing first reverts the items, so
                    // unsaved edits and a blank new card are discarded before navigating back.
                    if (Mode == FormMode.Edit || Mode == FormMode.Add)
                    {
                        ResetAllCardToView();
                    }
                    Navigator.GoBack();
                });
            }
        }

        public CreditCardItemViewModel NewItem
        {
            get
            {
                return _newItem;
            }
            set
            {
                Set(() => NewItem, ref _newItem, value);
            }
        }

        /// <summary>
        /// Resolved from the service locator on every access, separately from the dialog service
        /// passed to the constructor.
        /// </summary>
        public IDialogService Dialog => ServiceLocator.Current.GetInstance<IDialogService>();

        public string NewCardNumberError
        {
            get
            {
                return _newCardNumberError;
            }
            set
            {
                Set(() => NewCardNumberError, ref _newCardNumberError, value);
            }
        }

        public string NewCardNumber
        {
            get
            {
                return _newCardNumber;
            }
            set
            {
                Set(() => NewCardNumber, ref _newCardNumber, value);
            }
        }

        public FormMode Mode
        {
            get
            {
                return _mode;
            }

            set
            {
                Set(() => Mode, ref _mode, value);
            }
        }

        /// <summary>
        /// Resolved from the service locator each time it is read; all loads and saves go through
        /// it.
        /// </summary>
        public CreditCardManager CreditCardManager => ServiceLocator.Current.GetInstance<CreditCardManager>();

        public RelayCommand ClearAddErrorCommand
        {
            get
            {
                return DoCommand(ref _clearAddErrorCommand, () =>
                {
                    NewCardNumberError = string.Empty;
                });
            }
        }

        public RelayCommand LogoutCommand
        {
            get
            {
                return DoCommand(ref _logoutCommand, () =>
                {
                    // Pending add or edit changes are reverted first, the same way BackCommand
                    // does it.
                    if (Mode == FormMode.Edit || Mode == FormMode.Add)
                    {
                        ResetAllCardToView();
                    }
                    // The current user is cleared before the navigation stack is reset to the
                    // guest menu.
                    BaseApp<User>.Instance.User = null;
                    Navigator.ClearAndNavigateTo("MainMenuForGuest", false);
                });
            }
        }

        /// <summary>
        /// Stores the injected navigation, loading and dialog services in fields used by the
        /// commands.
        /// </summary>
        public CreditCardViewModel(IBBLNavigationService navigationService, ILoadingService loading,IDialogService dialog)
        {
            _navigator = navigationService;
            _loading = loading;
            _dialog = dialog;
        }



        public override void ApplyDefaultValue()
        {
            // Starts with an empty collection; Init appends to it rather than replacing it.
            Model = new RangeUpdateCollection<CreditCardItemViewModel>();
        }

        public RelayCommand InitCommand
        {
            get
            {
                return DoCommand(ref _initCommand, async () =>
                {
                    await Init();
                });
            }
        }

        /// <summary>
        /// With removeNewItem true in Add mode, the blank card is taken out of Model and the add
        /// inputs are cleared. SaveAddCommand passes false so the just-saved card stays in the
        /// list. In Add mode with false, neither branch runs and only the screen mode changes.
        /// </summary>
        private void ResetAllCardToView(bool removeNewItem = true)
        {
            if (Mode == FormMode.Add && removeNewItem)
            {
                NewCardNumber = string.Empty;
                NewCardNumberError = string.Empty;
                // Only a card still flagged new is removed; a card already saved with IsNew false
                // stays in Model.
                if (NewItem.IsNew)
                {
                    Model.Remove(NewItem);
                }
                NewItem = null;
            }
            else if (Mode == FormMode.Edit)
            {
                // In Edit mode every item goes back to View and runs its own cancel, which reverts
                // the card's pending edits.
                foreach (var creditCard in Model)
                {
                    creditCard.Mode = FormMode.View;
                    creditCard.CancelCommand.Execute(null);
                }
            }
            // Whatever branch ran, the screen always ends in View mode.
            Mode = FormMode.View;
        }

        private async Task Init()
        {
            // A failed server response, not an exception, is what triggers the local fallback
            // below.
            GetCreditCardsResponse response = await CreditCardManager.GetCreditCards();

            // If the session check on the response fails, loading stops here and Model is left
            // unchanged.
            if (IsSessionKeyNotCorrect(response))
            {
                return;
            }

            if (!response.Success)
            {
                await LoadCreditFromLocal();
            }
            else
            {
                await LoadedCreditFromServer(response);
            }
        }

        /// <summary>
        /// Wraps the server cards in item view models, appends them to Model, prepares a blank
        /// NewItem and then opens the add form.
        /// </summary>
        private async Task LoadedCreditFromServer(GetCreditCardsResponse response)
        {
         
            List<CreditCard> list = null;
            _loading.Hide();
            IsServiceSuccess = true;
            // A null Data is treated as an empty list, so an account with no cards takes the Count
            // 0 path below.
            if (response.Data == null)
                list = new List<CreditCard>();
            else
                list = response.Data;

            _mustEdit = false;
                
            List<CreditCardItemViewModel> listModel = new List<CreditCardItemViewModel>();

            foreach (CreditCard card in list)
            {
                listModel.Add(new CreditCardItemViewModel(card,this));
            }

            bool hasNewItem = true;

            // The blank card is marked as the payout account only when the user has no cards yet,
            // e.g. Count 0 gives true and Count 2 gives false.
            CreditCard blankCard = new CreditCard()
            {
                IsPayoutAccount = list.Count == 0 ? true : false,

            };
            // This NewItem is not added to Model here; AddCommand below decides which item ends up
            // as NewItem.
            NewItem = new CreditCardItemViewModel(blankCard,this) { IsNew = true };
            _mustEdit = true;

            // Appends to whatever Model already holds, which is why CancelCommand empties Model
            // before calling Init again.
            Model.AddRange(listModel);

            // hasNewItem is set true just above, so this test is false and AddCommand runs.
            // AddCommand either reuses index 1 or appends a fresh blank card as NewItem. If the
            // count limit is reached, it shows the maximum-card error instead.
            if (_mustEdit && !hasNewItem)
            {
                EditCommand.Execute(null);
            }
            else
            {
                AddCommand.Execute(null);
            }
        }

        /// <summary>
        /// Fallback used when the server call fails: cards come from CreditCardManager's local
        /// store and IsServiceSuccess is false.
        /// </summary>
        private async Task LoadCreditFromLocal()
        {
            IsServiceSuccess = false;
            List<CreditCard> local = CreditCardManager.GetCardLocals();
            _loading.Hide();
            // With no local cards there is nothing to show. The dialog's retry choice runs
            // InitCommand again, and the other choice runs BackCommand.
            if (local.Count <= 0)
            {
                
                await Dialog.ShowMessage(AppResources.ErrorLoadBankAccount, AppResources.ErrorLabel, AppResources.ButtonRetry, AppResources.Back, (retry) => { if (retry) { InitCommand.Execute(null); } else { BackCommand.Execute(null); } });
            }
            else
            {
                // Local cards are appended in the order stored. No NewItem is prepared and the
                // screen mode is not changed on this path.
                var items = local.Select(i => new CreditCardItemViewModel(i,this));
                Model.AddRange(items);
            }
        }

        public RelayCommand EditCommand
        {
            get
            {
                return DoCommand(ref _editCommand, () =>
                {
                    // Switches the screen and every item to Edit and clears each item's previous
                    // error message.
                    Mode = FormMode.Edit;
                    foreach(var creditcard in Model)
                    {
                        creditcard.Mode = Mode;
                       creditcard.Error = string.Empty;
                    }
                   
                });
            }
        }

        public RelayCommand CancelCommand
        {
            get
            {
                return DoCommand(ref _cancelCommand, async () =>
                {
                    // Cancel first forces every item to View, clears errors and focus and runs
                    // each item's own cancel so edits revert.
                    _mustEdit = false;
                    foreach (var creditCardItemViewModel in Model)
                    {
                        creditCardItemViewModel.ClearFocus = true;
                        creditCardItemViewModel.Mode = FormMode.View;
                        creditCardItemViewModel.Error = string.Empty;
                        creditCardItemViewModel.CancelCommand.Execute(null);
                    }

                    // Reload data if card numbers are duplicated
                    var sameItems =
                        Model.GroupBy(x => x.CardNumber)
                            .Where(group => group.Count() > 1).Select(group => group.Key).ToList();
                    // If reverting left two items with the same CardNumber, Model is emptied and
                    // reloaded through Init, which only appends. After a 300 ms wait the same
                    // reset is applied to the reloaded items.
                    if (sameItems.Count > 0 )
                    {
                        Model.RemoveRange(0, Model.Count);
                        await Init();
                        await Task.Delay(300);
                        foreach (var creditCardItemViewModel in Model)
                        {
                            creditCardItemViewModel.ClearFocus = true;
                            creditCardItemViewModel.Mode = FormMode.View;
                            creditCardItemViewModel.Error = string.Empty;
                            creditCardItemViewModel.CancelCommand.Execute(null);
                        }

                    }

                    // The blank card is removed only when NewItem exists and is still new. Because
                    // a reload through Init runs AddCommand, a fresh blank card created there is
                    // removed here as well.
                    ResetAllCardToView(NewItem != null && NewItem.IsNew);
                });
            }
        }

        /// <summary>
        /// Gets the add command.
        /// </summary>
        public RelayCommand AddCommand
        {
            get
            {
                return DoCommand(ref _addCommand, () =>
                {
                    // Adding is only allowed while Model holds fewer than
                    // Configs.MaximumCreditCard items; otherwise the error dialog below shows the
                    // limit.
                    if (Model.Count < Configs.MaximumCreditCard)
                    {
                        // When there are exactly two items and the second is still new, that blank
                        // card is reused instead of appending another. An example is one saved
                        // card plus the blank card left by an earlier add.
                        if (Model.Count == 2 && Model[1].IsNew)
                        {
                            NewItem = Model[1];
                        }
                        else
                        {
                            // A fresh blank card is the payout account only if Model is empty at
                            // this point.
                            CreditCard newCard = new CreditCard()
                            {
                                CardNumber = string.Empty,
                                IsPayoutAccount = Model.Count == 0 ? true : false,
                            };

                            NewItem = new CreditCardItemViewModel(newCard,this);
                            NewItem.IsNew = true;

                            Model.Add(NewItem);
                        }
                            
                        // The new item opens in Edit while the screen switches to Add, which later
                        // tells ResetAllCardToView to remove it.
                        NewItem.Mode = FormMode.Edit;
                        Mode = FormMode.Add;
                    }
                    else
                    {
                        // The configured maximum is formatted into the message text.
                        Dialog.ShowError(string.Format(AppResources.ErrorMaximumCCContent,Configs.MaximumCreditCard.ToString()),AppResources.ErrorMaximumCCTitle,AppResources.ButtonOK,() => { });
                    }
                });
            }
        }

        public RelayCommand SaveAddCommand
        {
            get
            {
                return DoCommand(ref _saveAddCommand, async () =>
                {
                    // The loading indicator is shown first, so every early return below hides it
                    // again.
                    _loading.Show();
                    // Check form validation
                    if (!CheckRequiredAccounts() ||
                        !CheckAllAccounts())
                    {
                        // After a failed form check the errors set by the check methods stay
                        // visible and all items lose focus.
                        _loading.Hide();
                        foreach (var creditCardItemViewModel in Model)
                        {
                            creditCardItemViewModel.ClearFocus = true;     
                        }
                        return;
                    }

                    if (NewItem.IsValidCard() == false)
                    {
                        _loading.Hide();
                        return;
                    }
                    // An empty number on the new card gets the empty-card error even if the form
                    // checks above passed.
                    if (string.IsNullOrEmpty(NewItem.CardNumber))
                    {
                        _loading.Hide();
                        NewItem.Error = AppResources.ErrorCreditCardEmpty;

                        return;
                    }
                    // A duplicate new number gets the account-taken error.
                    if (NewItem.CheckDuplicate() == false)
                    {
                        _loading.Hide();
                        NewItem.Error = AppResources.ErrorAccountAlreadyTaken;
                        return;
                    }
                    // The first card may not be blanked. Its number is restored from its stored
                    // model after the dialog, and the save stops.
                    if (Model.Count > 0 && string.IsNullOrEmpty(Model[0].CardNumber))
                    {
                        _loading.Hide();
                        await Dialog.ShowError(AppResources.CannotDeleteFirstItem, AppResources.ErrorLabel, AppResources.ButtonOK, () => { });
                        Model[0].CardNumber = Model[0].Model.CardNumber;
                        return;
                    }
                    NewItem.SaveData();
                    List<CreditCard> list = new List<CreditCard>();
                    // The whole card set is sent, including the new card, each copied into a fresh
                    // CreditCard with its number, payout flag, ServerId and Id.
                    foreach (CreditCardItemViewModel item in Model)
                    {
                        CreditCard data = new CreditCard()
                        {
                            CardNumber = item.CardNumber,
                            IsPayoutAccount = item.Model.IsPayoutAccount,
                            ServerId = item.Model.ServerId,
                            Id = item.Model.Id
                        };
                        list.Add(data);
                    }

                    SaveCreditCardResponse response = await CreditCardManager.SaveCards(list);
                    if ( IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }
                    // On success the new card leaves edit and new state, and the server's returned
                    // cards are written to local storage before updating the items.
                    if (response.Success)
                    {
                        _loading.Hide();
                        NewItem.Mode = FormMode.View;
                        NewItem.IsNew = false;
                        list = response.Data;
                        await CreditCardManager.SaveCardsToLocal(list);
                        foreach (var vm in Model)
                        {
                            vm.Mode = FormMode.View;
                            // Items are matched to returned cards by ServerId, and the returned
                            // AccountNumber becomes both the displayed and the stored number.
                            CreditCard newInfo = list.FirstOrDefault(i => i.ServerId == vm.Model.ServerId);
                            if (newInfo != null)
                            {
                                vm.CardNumber = newInfo.AccountNumber;
                                vm.Model.CardNumber = newInfo.AccountNumber;
                                vm.ApplyNewValue();
                            }

                        }
                        // The new card's model is replaced by the server record with the same
                        // CardNumber, so it takes on the server's identifiers.
                        if (NewItem != null && !String.IsNullOrEmpty(NewItem.CardNumber))
                        {
                            CreditCard newServerCard =
                                response.Data.FirstOrDefault(
                                    card => card.CardNumber == NewItem.CardNumber);
                            if (newServerCard != null)
                            {
                                NewItem.Model = newServerCard;
                            }
                        }
                        // false keeps the saved card in Model; since Mode is Add, only the screen
                        // mode is switched to View.
                        ResetAllCardToView(false);
                    }
                    else
                    {
                        _loading.Hide();
                        
                        // When the failed response carries per-card data, each entry is matched to
                        // an item by CardNumber and its error message is shown on that item.
                        if (response.Data != null && response.Data.Count > 0)
                        {
                            for (int index = 0; index < response.Data.Count; index++)
                            {
                                CreditCardItemViewModel cardvm = Model.FirstOrDefault(card => card.CardNumber == response.Data[index].CardNumber);
                                if (cardvm != null)
                                {
                                    cardvm.Error = response.Data[index].ErrorMessage;
                                    // An entry with no error is accepted, and its number is copied
                                    // to both the item and its model.
                                    if (string.IsNullOrEmpty(cardvm.Error))
                                    {
                                        cardvm.CardNumber = response.Data[index].CardNumber;
                                        cardvm.Model.CardNumber = response.Data[index].CardNumber;
                                       
                                    }
                                }
                            }
                            // The new card takes the server's error, ServerId and number from the
                            // entry with the same CardNumber.
                            if (NewItem != null && !String.IsNullOrEmpty(NewItem.CardNumber))
                            {
                                CreditCard newServerCard =
                                    response.Data.FirstOrDefault(
                                        card => card.CardNumber == NewItem.CardNumber);
                                if (newServerCard != null)
                                {
                                    NewItem.Error = newServerCard.ErrorMessage;
                                    NewItem.Model.ServerId = newServerCard.ServerId;
                                    NewItem.CardNumber = newServerCard.CardNumber;
                                    // Only when the server returned no error and a positive
                                    // ServerId is the new card stored locally and treated as
                                    // saved; Updated is set before the local save.
                                    if (string.IsNullOrEmpty(newServerCard.ErrorMessage) &&
                                        newServerCard.ServerId > 0)
                                    {
                                        // To force updated
                                        newServerCard.Updated = true;
                                        await CreditCardManager.SaveCardToLocal(newServerCard);
                                        NewItem.Model = newServerCard;
                                        NewItem.IsNew = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without per-card data, the response's error message is shown, or a
                            // generic one if it has none, and every item reverts any changed
                            // values.
                            await Dialog.ShowError(response.Error != null ? response.Error.Message : AppResources.ErrorSorryTryAgain, AppResources.ErrorLabel, AppResources.ButtonOK, () => { });
                            foreach (var creditCardItemViewModel in Model)
                            {
                                creditCardItemViewModel.ResetIfChanged();
                            }
                        }

                    }

                    // Reset force edit
                    _mustEdit = false;
                });
            }
        }

        /// <summary>
        /// Check all account is correct
        /// </summary>
        /// <returns></returns>
        public bool CheckAllAccounts()
        {
            // Runs every item through IsValidCard and CheckDuplicate without stopping at the first
            // failure, so each bad card gets its own error. A duplicate overwrites the item's
            // error with the local already-taken message. Returns false if any card failed.
            bool result = true;
            foreach (CreditCardItemViewModel card in Model)
            {
                if (card.IsValidCard() == false)
                {
                    result = false;
                }
            }
            for (int index = Model.Count - 1; index >= 0; index--)
            {
                if (Model[index].IsValidCard() == false)
                {
                    result = false;
                }
                if (Model[index].CheckDuplicate() == false)
                {
                    result = false;
                    Model[index].Error = AppResources.ErrorMessageCardLocalAlreadyTaken;
                }
            }
            return result;
        }

        public bool CheckRequiredAccounts()
        {
            // Puts the empty-card error on every item with an empty number and returns false if
            // there was at least one. Errors on non-empty items are left as they are.
            bool result = true;
            foreach (CreditCardItemViewModel vm in Model)
            {
                if (string.IsNullOrEmpty(vm.CardNumber))
                {
                    vm.Error = AppResources.ErrorCreditCardEmpty;
                    result = false;
                }
            }
            return result;
        }

        private RelayCommand<CreditCardItemViewModel> _deleteCreditCardCommand;
        public RelayCommand<CreditCardItemViewModel> DeleteCreditCardCommand
        {
            get
            {
                // Deletion is done by saving the remaining set: every saved card except the chosen
                // one is sent to SaveCards. On success the returned cards are written locally, and
                // the item is hidden and removed after 300 ms.
                return DoCommand(
                    ref _deleteCreditCardCommand,
                    async (model) =>
                    {
                        _loading.Show();
                        List<CreditCard> creditCards = new List<CreditCard>();
                        foreach (CreditCardItemViewModel item in Model)
                        {
                            // Cards are compared by ServerId, and unsaved items with IsNew true
                            // are never sent.
                            if (model.Model.ServerId != item.Model.ServerId && item.IsNew == false)
                            {
                                creditCards.Add(item.Model);
                            }
                        }

                        var response = await CreditCardManager.SaveCards(creditCards);
                        if (IsSessionKeyNotCorrect(response))
                        {
                            return;
                        }
                        if (response.Success)
                        {
                            _loading.Hide();
                            creditCards = response.Data;
                            await CreditCardManager.SaveCardsToLocal(creditCards);
                            model.IsHidden = true;
                            await Task.Delay(300);
                            Model.Remove(model);
                        }
                        else
                        {
                            // On failure the card stays in Model and a generic error is shown.
                            _loading.Hide();
                            await Dialog.ShowError(AppResources.ErrorSorryTryAgain, AppResources.ErrorLabel,
                                AppResources.ButtonOK, () => { });
                        }
                        
                    });
            }
        }

        public RelayCommand SaveEditCommand
        {
            get
            {
                return DoCommand(ref _saveEditCommand, async () =>
                {
                    _loading.Show();
                    bool valid = true;
                    // First pass: any item failing IsValidCard marks the form invalid and skips
                    // the duplicate checks.
                    foreach (var vm in Model)
                    {
                        if (vm.IsValidCard() == false)
                        {
                            valid = false;
                        }
                    }
                    if (valid)
                    {
                        // Walks Model from the end. Each step reruns both whole-list checks, which
                        // set errors on every failing item, then checks this card for duplicates.
                        // The first failure stops the loop.
                        for (int index = Model.Count - 1; index >= 0; index--)
                        {
                            CreditCardItemViewModel card = Model[index];
                            if (CheckRequiredAccounts() == false ||
                                CheckAllAccounts() == false)
                            {

                                valid = false;
                                break;
                            }
                            if (card.CheckDuplicate() == false)
                            {
                                
                                valid = false;
                                card.Error = AppResources.ErrorMessageCardLocalAlreadyTaken;
                                break;
                            }

                        }
                    }
                    // As in SaveAddCommand, a blanked first card is restored from its model and
                    // the save stops.
                    if (Model.Count > 0 && string.IsNullOrEmpty(Model[0].CardNumber))
                    {
                        _loading.Hide();
                        await Dialog.ShowError(AppResources.CannotDeleteFirstItem, AppResources.ErrorLabel, AppResources.ButtonOK, () => { });
                        Model[0].CardNumber = Model[0].Model.CardNumber;
                        return;
                    }

                    // Invalid input clears focus on every item and stops before any server call.
                    if (!valid)
                    {
                        foreach(var item in Model)
                        {
                            item.ClearFocus = true;
                        }
                        _loading.Hide();
                        return;
                    }
                    // If no item reports a changed card, the save becomes a plain cancel without
                    // contacting the server.
                    bool hasChanged = false;
                    foreach (CreditCardItemViewModel item in Model)
                    {
                        if (item.IsChangedCard())
                        {
                            hasChanged = true;
                            break;
                        }
                    }
                    if (hasChanged == false)
                    {
                        _loading.Hide();
                        _mustEdit = false;
                        CancelCommand.Execute(null);
                        return;
                    }

                    // Items with empty numbers are taken out of Model before the save list is
                    // built.
                    for (int i = 0; i < Model.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Model[i].CardNumber))
                        {
                            Model.Remove(Model[i]);
                        }
                    }

                    List<CreditCard> list = new List<CreditCard>();
                    foreach (var creditCardItemViewModel in Model)
                    {
                        // Only items with a non-empty number are copied into the list sent to
                        // SaveCards.
                        if (creditCardItemViewModel != null 
                        && !string.IsNullOrEmpty(creditCardItemViewModel.CardNumber))
                        {
                            CreditCard data = new CreditCard()
                            {
                                CardNumber = creditCardItemViewModel.CardNumber,
                                IsPayoutAccount = creditCardItemViewModel.Model.IsPayoutAccount,
                                ServerId = creditCardItemViewModel.Model.ServerId,
                                Id = creditCardItemViewModel.Model.Id
                            };
                            list.Add(data);
                        }
                        
                    }
                    SaveCreditCardResponse response = await CreditCardManager.SaveCards(list);
                    if (IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }
                    // On success every item is applied and returned to View, the returned cards
                    // are stored locally, and numbers are refreshed from AccountNumber by ServerId
                    // match.
                    if (response.Success)
                    {
                        foreach (var vm in Model)
                        {
                            vm.Mode = FormMode.View;
                            vm.ApplyNewValue();
                        }
                        Mode = FormMode.View;
                        _loading.Hide();
                        list = response.Data;
                        await CreditCardManager.SaveCardsToLocal(list);
                        foreach (var item in Model)
                        {
                            item.IsNew = false;
                            CreditCard card = list.FirstOrDefault(c => c.ServerId == item.Model.ServerId);
                            if (card != null)
                            {
                                item.CardNumber = card.AccountNumber;
                                item.Model.CardNumber = card.AccountNumber;
                                item.ApplyNewValue();
                            }
                        }
                        _mustEdit = false;
                    }
                    else
                    {
                        
                        // Failed per-card entries are matched here by ServerId rather than by
                        // number, and entries without an error are applied to their item.
                        if (response.Data != null && response.Data.Count > 0)
                        {
                            _loading.Hide();
                            for (int index = 0; index < response.Data.Count; index++)
                            {
                                CreditCardItemViewModel cardvm = Model.FirstOrDefault(card => card.Model.ServerId == response.Data[index].ServerId);
                          
                                if (cardvm != null)
                                {
                                    cardvm.Error = response.Data[index].ErrorMessage;
                                    if (string.IsNullOrEmpty(cardvm.Error))
                                    {
                                        cardvm.CardNumber = response.Data[index].CardNumber;
                                        cardvm.Model.CardNumber = response.Data[index].CardNumber;
                                        cardvm.ApplyNewValue();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without per-card data every item reverts its changes before the
                            // error dialog shows the response message or a generic one.
                            foreach (var creditCardItemViewModel in Model)
                            {
                                creditCardItemViewModel.ResetIfChanged();
                            }
                            _loading.Hide();
                            await Dialog.ShowError(response.Error != null ? response.Error.Message : AppResources.ErrorSorryTryAgain, AppResources.ErrorLabel, AppResources.ButtonOK, () => { });
                        }
                        
                    }
                });
            }
        }
    }
}

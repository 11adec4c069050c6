/*
 * Manages the editable list of bank-account cards shown during card activation: it loads the list
 * from the server or local storage, validates the entries and saves them. ApplyDefaultValue resets
 * the list to one payout card, and LoadCardFromServer rebinds it to the stored cards. The add,
 * delete and check commands edit the list and recompute IsDisableButton through CheckAllAccounts
 * and CheckRequiredAccounts. SaveBankAccount drops blank non-payout cards and sends the rest
 * through CreditCardManager. It then either stores the server's result locally and navigates
 * onward, or maps per-card server errors back onto the matching items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GarvaVia.Interface;
using GarvaVia.Navigator;
using GarvaVia.Resources;
using GarvaVia.Model;
using CommonServiceLocator;

namespace GarvaVia.ViewModel
{
	public class ActivateCardBankAccountViewModel : BaseViewModel, ICreditCardParent
    {
		private RelayCommand _addMoreBankAccount;
		private RelayCommand _skipBankStepCommand;
		private RelayCommand _backFromBankStepCommand;
		private RelayCommand<bool> _saveBankAccount;
		private RelayCommand<CreditCardItemViewModel> _checkCardValidateCommand;
		private RelayCommand<CreditCardItemViewModel> _deleteCreditCardCommand;
		private string _returnPageKey = string.Empty;
		private bool _isDisableButton;
		private bool _isValidate;

        public RangeUpdateCollection<CreditCardItemViewModel> ListCreditCardViewModel { get; set; }
		/// <summary>
		/// Exposes the same collection instance as ListCreditCardViewModel under a second name, so
		/// both see every add and remove.
		/// </summary>
		public RangeUpdateCollection<CreditCardItemViewModel> ListCreditCard
		{
			get
			{
                return this.ListCreditCardViewModel;
			}
		}

        /// <summary>
        /// Holds the outcome of the last full list check run by the check and delete commands, and
        /// is set true after a successful save; a number of the wrong length resets it to false.
        /// </summary>
        public bool IsDisableButton
        {
            get { return _isDisableButton; }
            set
            {
                Set (() => IsDisableButton, ref _isDisableButton, value);
            }
        }

        /// <summary>
        /// Key of the page to continue to after saving; when non-empty, SaveBankAccount passes it
        /// to the addition-info page instead of using the default navigation. The setter raises no
        /// change notification.
        /// </summary>
        public string ReturnPageKey {
            get {
                return _returnPageKey;
            }
            set
            {
                _returnPageKey = value;
            }
        }

        /// <summary>
        /// Resolved from the service locator on every access rather than held in a field.
        /// </summary>
        public CreditCardManager CreditCardManager
        {
			get
			{
				return ServiceLocator.Current.GetInstance<CreditCardManager>();
			}
		}

		public RelayCommand SkipBankStepCommand
		{
			get
			{
				// Shows a notice first; navigation to the addition-info page happens only from the
				// dialog's OK callback.
				return base.DoCommand(ref this._skipBankStepCommand, delegate()
				{
					Dialog.ShowError(AppResources.AlertForSkipButton, AppResources.LabelNotice, AppResources.ButtonOK, delegate
					{
						this.Navigator.NavigateTo("ActivateCardAdditionInfo", true);
					});
				});
			}
		}
		public RelayCommand<CreditCardItemViewModel> CheckCardValidateCommand
		{
			get
			{
				return base.DoCommand<CreditCardItemViewModel>(ref this._checkCardValidateCommand,delegate(CreditCardItemViewModel cardValue) {
					// Runs the checks only once the number has exactly 11 characters; for any
					// other length, including null or empty, the item's error is cleared and the
					// flag is reset to false, so partial input does not count as complete.
					if (!string.IsNullOrEmpty(cardValue.CardNumber) && cardValue.CardNumber.Length == 11)
                    {
                        if (!cardValue.IsValidCard ())
                        {
                            if (string.IsNullOrEmpty(cardValue.CardNumber))
                            {
                                cardValue.Error = AppResources.ErrorCreditCardEmpty;
                            }
                            
                            // Among invalid 11-character numbers, only duplicates get a message
                            // from this method, the already-taken text.
                            if (!cardValue.CheckDuplicate())
                            {
                                cardValue.Error = AppResources.ErrorMessageCardLocalAlreadyTaken;
                            }
                        }
                        else
                        {
                            // A valid card re-validates the whole list, so one good entry still
                            // leaves the flag false while any other card is invalid, duplicated or
                            // has a null number.
                            this.IsDisableButton = CheckAllAccounts() && this.CheckRequiredAccounts();
                        }
                    }
                    else
                    {
                        cardValue.Error = string.Empty;
                        IsDisableButton = false;
                    }
				});
			}
		}
		public RelayCommand BackFromBankStepCommand
		{
			get
			{
				return base.DoCommand(ref this._backFromBankStepCommand, delegate()
				{
					this.Navigator.GoBack();
				});
			}
		}
		public RelayCommand<bool> SaveBankAccount
		{
			get
			{
				return base.DoCommand(ref this._saveBankAccount, async delegate(bool isBack)
				{
                    // Because || short-circuits, CheckRequiredAccounts and its null-number errors
                    // run only when CheckAllAccounts passes; either check failing aborts the save
                    // before anything is removed or sent.
                    if (!this.CheckAllAccounts() || !this.CheckRequiredAccounts())
                    {
                        return;
                    }
                    // Blank non-payout cards are collected first and removed afterwards, because
                    // removing from the collection while enumerating it with foreach would throw.
                    // Blank payout cards are kept.
                    List<CreditCardItemViewModel> cardsToRemove = new List<CreditCardItemViewModel>();
                    //remove empty card with no payed
                    foreach (var card in this.ListCreditCardViewModel)
                    {
                        if (!card.IsPayoutAccount && string.IsNullOrEmpty(card.CardNumber))
                        {
                            cardsToRemove.Add(card);
                        }
                    }
                    foreach (var card in cardsToRemove)
                    {
                        ListCreditCardViewModel.Remove(card);
                    }
                    List<CreditCard> list = new List<CreditCard>();
                    
                    // SaveData is called on each remaining item before its Model is taken, so the
                    // list holds whatever state SaveData leaves in the model.
                    foreach (CreditCardItemViewModel cardItem in ListCreditCardViewModel)
                    {
                        cardItem.SaveData();
                        list.Add(cardItem.Model);
                    }

                    _loading.Show();
                    SaveCreditCardResponse response = await this.CreditCardManager.SaveCards(list);
                    if (response.Success)
                    {
                        _loading.Hide();
                        // The cards returned by the server replace the sent list and are what gets
                        // written to local storage.
                        list = response.Data;
                        this.IsDisableButton = true;
                        await this.CreditCardManager.SaveCardsToLocal(list);
                        // The navigation target is chosen only after the user dismisses the
                        // dialog: a return page key wins, then isBack, otherwise the addition-info
                        // page with the flag set to true.
                        await Dialog.ShowError(AppResources.CardNumberIsSaved, AppResources.LabelNotice, AppResources.ButtonOK, delegate
						{
							if (!string.IsNullOrEmpty(this._returnPageKey))
							{
								this.Navigator.NavigateTo("ActivateCardAdditionInfo", this._returnPageKey);
								return;
							}
							if (isBack)
							{
								this.Navigator.GoBack();
								return;
							}
							this.Navigator.NavigateTo("ActivateCardAdditionInfo", true);
						});
                    }
                    else
                    {
                        _loading.Hide();
                        // When the failed response carries per-card data, each entry is matched to
                        // a list item by card number and its message is shown on that item.
                        // Entries with no matching number are ignored, and no dialog is shown.
                        if (response.Data != null && response.Data.Count > 0)
                        {
                            for (int i = 0; i < response.Data.Count; i++)
                            {
                                var card = this.ListCreditCardViewModel.FirstOrDefault(c => c.CardNumber == response.Data[i].CardNumber);
                                if (card != null)
                                {
                                    card.Error = response.Data[i].ErrorMessage;
                                }
                            }
                        }
                        else if (response.Error != null && response.Error.Message == AppResources.ErrorAccountAlreadyTaken)
                        {
                            // An already-taken account error is replaced by a more specific
                            // message; other errors show the server's message, or a generic retry
                            // message when the response has no error object.
                            await Dialog.ShowError(AppResources.ErrorMembershipCardAlreadyTakenForm3, AppResources.ErrorLabel, AppResources.ButtonOK, delegate
                            {
                            });
                        }
                        else
                        {
                            await Dialog.ShowError(response.Error!=null?response.Error.Message: AppResources.ErrorSorryTryAgain, AppResources.ErrorLabel, AppResources.ButtonOK, delegate
                            {
                            });
                        }
                    }
				});
			}
		}
		public RelayCommand<CreditCardItemViewModel> DeleteCreditCardCommand
		{
			get
			{
				return base.DoCommand<CreditCardItemViewModel>(ref this._deleteCreditCardCommand, delegate(CreditCardItemViewModel model)
				{
                    // After removal, the flag is recomputed once for each remaining card that has
                    // a number; if none has one, the flag keeps its previous value.
                    this.ListCreditCardViewModel.Remove(model);
                    foreach (CreditCardItemViewModel cardItem in ListCreditCardViewModel)
                    {
                        if (!string.IsNullOrEmpty(cardItem.CardNumber))
                        {
                            this.IsDisableButton = CheckRequiredAccounts() && CheckAllAccounts();
                        }
                    }
				});
			}
		}
		public RelayCommand AddMoreBankAccount
		{
			get
			{
				return base.DoCommand(ref this._addMoreBankAccount, delegate()
				{
                    // Enforces the configured cap: when the list already holds
                    // Configs.MaximumCreditCard items, a dialog states the limit and nothing is
                    // added.
                    if (this.ListCreditCardViewModel.Count >= Configs.MaximumCreditCard)
                    {
                        Dialog.ShowError( string.Format (AppResources.ErrorMaximumCCContent, Configs.MaximumCreditCard), AppResources.ErrorMaximumCCTitle, AppResources.ButtonOK, delegate
                        {
                        });
                        return;
                    }
                    // Added cards are not payout accounts; they start in edit mode and are linked
                    // back to this parent.
                    this.ListCreditCardViewModel.Add(new CreditCardItemViewModel() { Model = new CreditCard() { IsPayoutAccount = false }, Mode = FormMode.Edit, IsNew = false, ParentViewModel = this });
				});
			}
		}
		public ActivateCardBankAccountViewModel(IBBLNavigationService navigator, IDialogService dialogService, ILoadingService loading) : base(navigator, dialogService, loading)
		{
			this.ListCreditCardViewModel = new RangeUpdateCollection<CreditCardItemViewModel>();
		}

        /// <summary>
        /// Flags only cards whose number is null, because the second condition excludes the empty
        /// string, so a card holding "" passes. Each flagged card gets the invalid-card error, and
        /// the scan continues so that all such cards are marked.
        /// </summary>
        public bool CheckRequiredAccounts()
        {
            bool isValid = true;
            foreach (var card in this.ListCreditCardViewModel)
            {
                if (string.IsNullOrEmpty(card.CardNumber) && card.CardNumber != "")
                {
                    card.Error = AppResources.ErrorInvalidCreditCard;
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Copies local cards onto existing items by position, up to the shorter of the two lists;
        /// extra local cards are ignored and no items are created or removed. Example: 3 local
        /// cards and 1 item update only the first item.
        /// </summary>
        public void LoadFromLocal()
        {
            var models = CreditCardManager.GetCardLocals();
            if (models == null || models.Count <= 0)
                return;
            for (var i = 0; i < models.Count && i < this.ListCreditCardViewModel.Count; i++)
            {
                ListCreditCardViewModel[i].CardNumber = models[i].CardNumber;
                ListCreditCardViewModel[i].Model.CardNumber = models[i].CardNumber;
                ListCreditCardViewModel[i].Model.ServerId = models[i].ServerId;
                ListCreditCardViewModel[i].Model.IsPayoutAccount = models[i].IsPayoutAccount;
            }
        }

        /// <summary>
        /// On failure or an empty result it falls back to LoadFromLocal. Otherwise it sizes the
        /// list to the server's cards: surplus items are removed from the end, kept items get the
        /// server model and run their CancelCommand, and missing items are appended in edit mode.
        /// Example: 3 items and 2 cards remove one item and rebind two; 1 item and 3 cards rebind
        /// one and add two.
        /// </summary>
        public async void LoadCardFromServer()
        {
            _loading.Show ();
            var response = await CreditCardManager.GetCreditCards();
            if (!response.Success || response.Data == null || response.Data.Count == 0)
            {
                LoadFromLocal();
                _loading.Hide();
                return;
            }
            var cards = response.Data;
            while (cards.Count < 1)
            {
                CreditCard model = new CreditCard() { IsPayoutAccount = cards.Count == 0};
                cards.Add(model);
            }
            // Trimming before rebinding keeps every index in the rebinding loop within the bounds
            // of cards.
            if (cards.Count < ListCreditCardViewModel.Count )
            {
                ListCreditCardViewModel.RemoveRange(cards.Count, ListCreditCardViewModel.Count - cards.Count);
            }
            for (var i = 0; i < ListCreditCardViewModel.Count ; i++)
                {
                    ListCreditCardViewModel[i].Model = cards[i];
                    ListCreditCardViewModel[i].CancelCommand.Execute(null);
                }
            if (cards.Count > ListCreditCardViewModel.Count)
            {
                var newItems = new List<CreditCardItemViewModel>();
                for (var i = ListCreditCardViewModel.Count; i < cards.Count; i++)
                {
                    newItems.Add(new CreditCardItemViewModel() { Model = cards[i], Mode = FormMode.Edit, IsNew = false, ParentViewModel = this });
                }
                ListCreditCardViewModel.AddRange(newItems);
            }
            _loading.Hide();
        }

        /// <summary>
        /// A card counts as invalid when IsValidCard or CheckDuplicate fails, but only duplicates
        /// get an error message written here. Both loops scan every card without stopping early, so
        /// all duplicates are marked in one call.
        /// </summary>
        public bool CheckAllAccounts()
        {
            bool isValid = true;
            foreach (var card in this.ListCreditCardViewModel)
            {
                if (!card.IsValidCard())
                {
                    isValid = false;
                }
            }
            for (int i = this.ListCreditCardViewModel.Count - 1; i >= 0; i--)
            {
                if (!this.ListCreditCardViewModel[i].IsValidCard())
                {
                    isValid = false;
                }
                if (!(this.ListCreditCardViewModel[i]).CheckDuplicate())
                {
                    isValid = false;
                    this.ListCreditCardViewModel[i].Error = AppResources.ErrorMessageCardLocalAlreadyTaken;
                }
                
            }

            return isValid;
        }

        /// <summary>
        /// Replaces all items with a single new payout card in edit mode, so the screen starts with
        /// exactly one entry.
        /// </summary>
        public override async void ApplyDefaultValue()
        {
            if (ListCreditCardViewModel.Count > 0)
            {
                ListCreditCardViewModel.RemoveRange(0, ListCreditCardViewModel.Count);
            }
            var items = new List<CreditCardItemViewModel>() {
                new CreditCardItemViewModel(){Model= new CreditCard(){IsPayoutAccount = true}, Mode = FormMode.Edit , IsNew = true, ParentViewModel = this}
            };
            ListCreditCardViewModel.AddRange(items);
        }

        /// <summary>
        /// Reports this screen's view, with its access time and stay duration, to the Keen
        /// analytics manager after the base class's handling.
        /// </summary>
        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            KeenManager.Keen.SendScreenBehavior("ActivateCard_BankAcount", null, null, null, null,timeAccess, timeStay, "View", null, null);
        }
    }
}

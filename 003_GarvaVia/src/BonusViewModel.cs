/*
 * Shows the member's bonus balance and transaction list, and runs a cash payout. Opening the
 * screen creates an empty list and starts two loads: transactions (server page 1, else the local
 * copy) and the user profile, whose bonus fills Money. PayoutCommand checks the amount and asks
 * the server whether payout is allowed. It sends missing-data cases to the card or bank-account
 * pages, or fetches the payout card for a confirmation dialog and pays out. On success it writes
 * the new bonus to Money and the app user and reloads the transactions. EnableButton and the
 * loading overlay are switched around the server calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GarvaVia.Model;
using GarvaVia.Navigator;
using GarvaVia.Resources;
using GarvaVia.ViewModel;
using Keen;
using FluentValidation;
using FluentValidation.Results;
using GarvaVia.Helpers;

namespace GarvaVia
{
	public class BonusViewModel : BaseViewModel<OptimizedObservableCollection<BonusTransactionViewModel>>
	{
		/// <summary>
		/// Bound to the payout button; set false while the payout check or the payout request is in
		/// flight, and true again once the reply is handled.
		/// </summary>
		bool _enableButton = true;
		public bool EnableButton
		{
			get { return _enableButton; }
			set { Set(() => EnableButton, ref _enableButton, value); }
		}

		double _money;
		public double Money
		{
			get { return _money; }
			set { Set(() => Money, ref _money, value); }
		}

		bool _showMore;
		public bool ShowMore
		{
			get { return _showMore; }
			set { Set(() => ShowMore, ref _showMore, value); }
		}

		/// <summary>
		/// Holds the same name that Money raises in its change notification, as a string for code
		/// that compares property names.
		/// </summary>
		public readonly string MoneyProperty = "Money";

		RelayCommand<double> _payoutCommand;
		public RelayCommand<double> PayoutCommand
		{
			get
			{
				// The amount is the command parameter, not the Money property. Each step waits on
				// a server reply or a dialog callback, so declining any prompt ends the flow
				// without a payout.
				return DoCommand(ref _payoutCommand, async (money) =>
				{
                    // Amounts up to and including 100 are rejected before any server call: 100 is
                    // refused, 100.01 goes on. PayoutMoney later sends this amount.
                    if (money <= 100)
					{
						await Dialog.ShowMessage(AppResources.ErrorNotEnoughBonus, AppResources.LabelPayoutError);
						return;
					}

					_loading.Show();

					CardManager cardManager = new CardManager();
					EnableButton = false;
					// The code below treats a non-empty Data list as reasons the payout is
					// blocked; a successful reply with null or empty Data lets the payout go
					// ahead.
					CheckPayoutBonusResponse response = await cardManager.CheckPayoutBonus();
					if (IsSessionKeyNotCorrect(response))
					{
                        return;
					}
					EnableButton = true;
					_loading.Hide();
                    if (response.Success)
                    {
                        if(response.Data != null && response.Data.Count > 0)
                        {
                            _loading.Hide();

                            bool isMissingCreditCardInfo = false;
                            bool isMissingAdditionalInfo = false;
                            // Every error is tested against both code groups, so one reply can set
                            // both flags, and codes other than 1031, 1033 and 1034 set neither.
                            // Example: codes {1031, 1034} set both flags and take the first branch
                            // below.
                            foreach(ErrorPayout error in response.Data)
                            {
                                //MissingInfoCardAccountNumberMessage
                                if(error.Code == 1031)
                                {
                                    isMissingCreditCardInfo = true;
                                }
                                //MissingInfoAdditionalInfoMessage
                                if(error.Code == 1033 ||
                                   error.Code == 1034)
                                {
                                    isMissingAdditionalInfo = true;
                                }
                            }

                            // The combined case and the card-only case both send a member who
                            // picks register-now to the bank account page; only the
                            // additional-info case opens the additional info page.
                            if(isMissingCreditCardInfo && isMissingAdditionalInfo)
                            {
                                await Dialog.ShowMessage(AppResources.ErrorMissingInfo,
                                                         AppResources.LabelNotice,
                                                         AppResources.RegisterNow,
                                                         AppResources.RegisterLater, 
                                                         (addMoreInfo) =>
                                                         {
                                                             if(addMoreInfo)
                                                             {
                                                                 Navigator.NavigateTo(PageKey.ActivateCardBankAccount, false);
                                                             }
                                                         });
                            }
                            else if(isMissingCreditCardInfo)
                            {
                                await Dialog.ShowMessage(AppResources.ErrorMissingInfo,
                                                         AppResources.LabelNotice,
                                                         AppResources.RegisterNow,
                                                         AppResources.RegisterLater, 
                                                         (addMoreInfo) =>
                                                         {
                                                             if(addMoreInfo)
                                                             {
                                                                 Navigator.NavigateTo(PageKey.ActivateCardBankAccount, false);
                                                             }
                                                         });
                            } 
                            else if(isMissingAdditionalInfo)
                            {
                                await Dialog.ShowMessage(AppResources.ErrorMissingInfo,
                                                         AppResources.LabelNotice,
                                                         AppResources.RegisterNow,
                                                         AppResources.RegisterLater,
                                                         (addMoreInfo) =>
                                                         {
                                                             if(addMoreInfo)
                                                             {
                                                                 Navigator.NavigateTo(PageKey.ActivateCardAdditionInfo, false);
                                                             }
                                                         });
                            }
                            else
                            {
                                // When no known code appears, only the first error's message is
                                // shown, even if the list holds several.
                                await Dialog.ShowMessage(response.Data[0].Message,
                                                         AppResources.LabelPayoutError);
                            }
                        }
                        else
                        {
                            // An empty error list means the payout is allowed, so the flow moves
                            // on to looking up the payout card.
                            _loading.Show();

                            CreditCardManager ccManager = new CreditCardManager();
                            // Wait to get creditcard number to show in dialog
                            GetCreditCardResponse creditCardResponse = await ccManager.GetPayoutCreditCard();
                            if (IsSessionKeyNotCorrect(creditCardResponse))
                            {
                                return;
                            }

                            _loading.Hide();

                            // The card number is put into the confirmation text; with no payout
                            // card the member is offered the bank account page instead.
                            if (creditCardResponse.Data == null)
                            {
                                await PayoutCreditCardIsEmpty(AppResources.ErrorCreditCardEmpty);
                                return;
                            }
                            // The first dialog confirms a payout to the shown card number.
                            // Declining it opens a second dialog that offers to change the
                            // account, and only accepting that one navigates to the bank account
                            // page.
                            await Dialog.ShowMessage(String.Format(AppResources.CashBonusConfirm, 
                                                                   creditCardResponse.Data.CardNumber),
                                                     AppResources.LabelNotice, AppResources.ButtonOK, AppResources.ButtonCancel,
                                async (isOk) =>
                                {
                                    if(!isOk)
                                    {
                                        await Dialog.ShowMessage(AppResources.LabelChangeAccountNumber, AppResources.LabelNotice, AppResources.ButtonOK, AppResources.ButtonCancel, 
                                            async (isSubmit) =>
                                            {
                                                if (isSubmit)
                                                {
                                                    Navigator.NavigateTo(PageKey.ActivateCardBankAccount, false);
                                                }
                                            });
                                    }
                                    else
                                    {
                                        _loading.Show();

                                        EnableButton = false;
                                        // Pays out under the current app user's name; the button
                                        // stays disabled until the reply arrives.
                                        PayoutResponse payoutMoneyResponse = await cardManager.PayoutMoney(BaseApp<User>.Instance.User.Username, money);
                                        EnableButton = true;
                                        _loading.Hide();

                                        if (payoutMoneyResponse.Success)
                                        {
                                            await Dialog.ShowMessage(AppResources.CashBonusSuccess, AppResources.LabelPayoutSuccess);
                                            // The balance returned by the server replaces Money,
                                            // instead of the amount being subtracted locally.
                                            Money = payoutMoneyResponse.Data.Bonus;
                                            BaseApp<User>.Instance.User.Bonus = Money; 
                                            // Assigning the same user object back to User runs it
                                            // through the User setter again, now that the bonus
                                            // field has changed.
                                            BaseApp<User>.Instance.User = BaseApp<User>.Instance.User;
                                            // Reloads the transaction list so that the new payout
                                            // appears in it.
                                            LoadBonusTransactionCommand.Execute(null);
                                        }
                                        else
                                        {
                                            await Dialog.ShowMessage(AppResources.ErrorSorryTryAgain, AppResources.ErrorLabel);
                                        }
                                    }
                                });
                        }
                    }
                    else
                    {
                        // A failed payout check shows a generic retry message, and no card lookup
                        // or payout follows.
                        await Dialog.ShowMessage(AppResources.ErrorSorryTryAgain, AppResources.ErrorLabel);
                    }
				});
			}
		}

		RelayCommand _backCommand;
		public RelayCommand BackCommand
		{    
			get { return DoCommand(ref _backCommand, () => Navigator.GoBack()); }
		}

		RelayCommand _bonusTransactionCommand;
		public RelayCommand BonusTransactionCommand
		{    
			get
			{
				return DoCommand(ref _bonusTransactionCommand, () => Navigator.NavigateTo(PageKey.BonusTransaction));
			}
		}

		/// <summary>
		/// Loads page 1 of the bonus transactions and replaces the whole list. A successful reply
		/// with Data but null Transactions gives an empty list, which clears the screen. An
		/// unsuccessful reply or null Data falls back to GetBonusFromLocal. A null or empty result
		/// also resets Model to empty. Each transaction is wrapped in its own
		/// BonusTransactionViewModel, in the order received.
		/// </summary>
		RelayCommand _loadBonusTransactions;
		public RelayCommand LoadBonusTransactionCommand
		{    
			get
			{
				return DoCommand(ref _loadBonusTransactions, async () =>
				{
					BonusManager bonusManager = new BonusManager();

                    GetTransactionResponse response = await bonusManager.GetBonusTransactions(1);
                    if (IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }
                    List<BonusTransaction> transactions = null;
                    if (response.Success && response.Data != null)
                    {
                        transactions = response.Data.Transactions;
                        if(transactions == null)
                        {
                            transactions = new List<BonusTransaction>();
                        }
                    }
                    else
                    {
                        transactions = bonusManager.GetBonusFromLocal();
                    }

                    List<BonusTransactionViewModel> bonuses = new List<BonusTransactionViewModel>();
					if (transactions != null && transactions.Count > 0)
					{
						for (int i = 0; i < transactions.Count; i++)
						{
							bonuses.Add(new BonusTransactionViewModel { Model = transactions[i] });
						}
					}
					// Model must already exist here; ApplyDefaultValue creates it before this
					// command first runs.
					Model.Reset(bonuses);
				});
			}
		}

		/// <summary>
		/// Refreshes the app's user from the server by storing a clone of the returned profile,
		/// then shows its bonus in Money. A failed or empty reply leaves both unchanged.
		/// </summary>
		RelayCommand _getuserProfile;
		public RelayCommand GetUserProfileCommand
		{    
			get
			{
				return DoCommand(ref _getuserProfile, async () =>
				{
					UserManager userManager = new UserManager();
                    GetProfileResponse response = await userManager.GetUserProfile();
                    if (IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }
                    if (response.Success && response.Data != null)
                    {
                        BaseApp<User>.Instance.User = response.Data.Clone();
                        Money = BaseApp<User>.Instance.User.Bonus;
                    }
				});
			}
		}

		public BonusViewModel(IBBLNavigationService navigator, IDialogService dialogService, ILoadingService loading) : base(navigator, dialogService, loading) { }

		/// <summary>
		/// Hides the overlay before offering registration; choosing register-now opens the bank
		/// account page.
		/// </summary>
		async Task PayoutCreditCardIsEmpty(string message)
		{
			_loading.Hide();
			await Dialog.ShowMessage(message, AppResources.LabelNotice, AppResources.RegisterNow, AppResources.RegisterLater,
				(addCreditCard) =>
				{
					if (addCreditCard)
					{
						Navigator.NavigateTo(PageKey.ActivateCardBankAccount, false);
					}
				});
		}

		/// <summary>
		/// Writes _enableButton directly, so no change notice is raised for it. A fresh Model is
		/// set before the loads start because the transaction load resets it. ApplyDefaultValue
		/// does not wait for either command, so the transaction and profile requests are not
		/// ordered against each other.
		/// </summary>
		public async override void ApplyDefaultValue()
		{
			_enableButton = true;
			Model = new OptimizedObservableCollection<BonusTransactionViewModel>();
			LoadBonusTransactionCommand.Execute(null);
			GetUserProfileCommand.Execute(null);
		}

        /// <summary>
        /// Adds this screen's view event, with arrival time and time spent, after the base class's
        /// own reporting.
        /// </summary>
        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            KeenManager.Keen.SendScreenBehavior("PageMainMenu_Bonus", null, null, null, null, timeAccess, timeStay, "View", null, null);
        }
	}
}

/*
 * Manages the list of bank cards on the my-page screen, where the first card is the payout
 * account. Loading prefers the server list and caches it locally, and falls back to the local copy
 * when the request fails. Saving replaces the first card, renumbers every card and sends the whole
 * list. After a load, or a save the server accepts, the parent gets the first card's number.
 */
using CommonServiceLocator;
using GarvaVia.DAL;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GarvaVia.ViewModel.SubViewModels
{
    public class CreditCardSubViewModel : BaseViewModel<List<CreditCard>>
    {
        NewMyPageViewModel _parent;

        public CreditCardManager CreditCardManager
        {
            get
            {
                return ServiceLocator.Current.GetInstance<CreditCardManager>();
            }
        }

        public CreditCardSubViewModel(NewMyPageViewModel parent)
        {
            _parent = parent;
        }

        public async Task LoadCreditCard()
        {   
            var response = await CreditCardManager.GetCreditCards();
            // A session-key problem stops here, leaving Model and the parent unchanged.
            if (IsSessionKeyNotCorrect(response))
            {
                return;
            }

            List<CreditCard> creditCardToUpdate;
            if (!response.Success)
            {
                creditCardToUpdate = CreditCardManager.GetCardLocals();
            }
            else
            {
                creditCardToUpdate = response.Data;

                if (creditCardToUpdate != null)
                {
                    await CreditCardManager.SaveCardsToLocal(creditCardToUpdate);
                }
            }

            this.Model = creditCardToUpdate;

            // Passes the first card's number, or an empty string when the list is empty.
            _parent.UpdateBankAccountNumber(this.Model.Count > 0 && this.Model[0] != null ? this.Model[0].CardNumber : string.Empty);
        }

        public async Task<SaveCreditCardResponse> SaveCreditCard(string firstCardNumber)
        {
            // A number already in the list returns an empty response without a server call, such
            // as re-saving the current first card.
            var existed = this.Model.Find(c => c.CardNumber == firstCardNumber);
            if (existed != null)
            {
                return new SaveCreditCardResponse();
            }

            // The first card is dropped before inserting, so the new number replaces it rather
            // than pushing it down: [A,B] saved with C becomes [C,B].
            if (this.Model.Count > 0)
            {
                this.Model.RemoveAt(0);
            }

            if (!string.IsNullOrEmpty(firstCardNumber))
            {
                this.Model.Insert(0,
                    new CreditCard()
                    {
                        CardNumber = firstCardNumber,
                        IsPayoutAccount = true
                    });
            }
            else if (this.Model.Count > 0)
            {
                // An empty number keeps the remaining cards and marks the new first one as the
                // payout account: [A,B] becomes [B], with B as payout.
                this.Model[0].IsPayoutAccount = true;
            }

            foreach (CreditCard card in this.Model)
            {
                // ServerId becomes the card's 1-based position, so [C,B] gets 1 and 2.
                card.ServerId = this.Model.IndexOf(card) + 1;
            }

            var response = await CreditCardManager.SaveCards(this.Model);

            if (IsSessionKeyNotCorrect(response))
            {
                return response;
            }

            // The local cache and the parent are updated only after the server accepts the list;
            // on failure Model keeps the edited list.
            if (response.Success)
            {
                await CreditCardManager.SaveCardsToLocal(this.Model);

                _parent.UpdateBankAccountNumber(this.Model.Count > 0 && this.Model[0] != null ? this.Model[0].CardNumber : string.Empty);
            }

            return response;
        }
    }
}

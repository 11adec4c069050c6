/*
 * Wraps the credit card service calls and local card storage in Tasks that callers await. Server
 * calls run on the thread pool through Task.Run. Each list they return is sorted with payout cards
 * first, and Data is replaced with an empty list when it comes back null. Local storage goes
 * through Repository. GetPayoutCreditCard reads it first and asks the server only when no local
 * payout card exists. Storebox calls are passed unchanged to a StoreboxServiceManager that each
 * instance creates.
 */
using GarvaVia.DAL;
using GarvaVia.DAL.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GarvaVia
{
	public class CreditCardManager : BaseManager
	{
		readonly StoreboxServiceManager _storeboxServiceManager;

		public CreditCardManager ()
		{
			_storeboxServiceManager = new StoreboxServiceManager ();
		}
		public Task<GetCreditCardsResponse>GetCreditCards()
		{
			return Task.Run(() => {
				var response = ServiceManager.GetCreditCards();
				if(response.Data != null){
					// Payout cards sort before the others, and ties sort by ascending ServerId:
					// cards with ServerId 5, 3 and payout card 9 come back as 9, 3, 5.
					response.Data.Sort((card1, card2) => {
						return card1.IsPayoutAccount != card2.IsPayoutAccount ? (card1.IsPayoutAccount ? -1 : 1) : card1.ServerId.CompareTo(card2.ServerId);
					});
				}else{
					// A null list becomes empty so callers can iterate without a null check.
					response.Data = new List<CreditCard>();
				}
				return response;
			});
		}

		public Task<SaveCreditCardResponse> SaveCards(List<CreditCard> cards){
			return Task.Run(() => {
				var request = new SaveCreditCardRequest();
				// Null or empty input still calls the service, just with an empty request.
				if(cards != null && cards.Count > 0){
					request.AddRange(cards);
				}
				var response = ServiceManager.SaveCreditCard(request);
				if(response.Data != null){
					response.Data.Sort((card1, card2) => {
						return card1.IsPayoutAccount != card2.IsPayoutAccount ? (card1.IsPayoutAccount ? -1 : 1) : card1.ServerId.CompareTo(card2.ServerId);
					});
				}else{
					response.Data = new List<CreditCard>();
				}
				return response;
			});
		}

		public async Task<bool> SaveCardsToLocal(List<CreditCard> cards)
		{
			// Existing local cards are removed before cards is read, so a null list throws after
			// the deletion has already happened.
			await DeleteAllLocalCards ();
			foreach (var card in cards) {
				// This changes the caller's own card objects: each Id becomes 0 before saving.
				card.Id = 0;
			}
			Repository.Save<CreditCard> (cards);
			return true;
		}

		public async Task<bool> SaveCardToLocal(CreditCard card){
			card.Id = 0;
			Repository.Save<CreditCard> (card);
			return true;
		}

		public async Task<bool> DeleteAllLocalCards()
		{
			Repository.DeleteAll<CreditCard> ();
			return true;
		}

		public List<CreditCard> GetCardLocals(){
			var localCards = Repository.GetAll<CreditCard> ();
			// Only the payout flag is compared, and List.Sort is unstable, so the order among
			// cards of the same flag is not kept.
			localCards.Sort ((card1, card2) => {
				return card1.IsPayoutAccount == card2.IsPayoutAccount ? 0 : (card1.IsPayoutAccount ? -1 : 1);
			});
			return localCards;
		}

		public async Task<GetCreditCardResponse>GetPayoutCreditCard(){
			var response = new GetCreditCardResponse ();
			var localCard = Repository.GetAll<CreditCard>().FindAll (card => {
				return card.IsPayoutAccount;
			}).FirstOrDefault();
			if (localCard == null) {
				// A card found this way is returned but not stored locally, and Success and Error
				// are copied only on this path.
				var serverResponse = await GetCreditCards();
				response.Success = serverResponse.Success;
				response.Error = serverResponse.Error;
				var serverCards = serverResponse.Data;
				if(serverCards != null){
					localCard = serverCards.FindAll(card => {
						return card.IsPayoutAccount;
					}).FirstOrDefault();
				}
			}
			response.Data = localCard;
			return response;
		}

		public Task<GetStoreboxCreditCardsResponse> GetStoreboxCreditCards (string userId)
		{
			return Task.Run(() => _storeboxServiceManager.GetStoreboxCreditCards(userId));
		}

		public Task<DeleteStoreboxCreditCardResponse> DeleteStoreboxCreditCard(Model.StoreboxCreditCard card)
		{
			return Task.Run(() => _storeboxServiceManager.DeleteStoreboxCreditCard(card));
		}
	}
}

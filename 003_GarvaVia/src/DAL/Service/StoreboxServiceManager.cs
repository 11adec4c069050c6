/*
 * Talks to the Storebox card API through the shared JSON service base: requests are built as
 * CardAPIServer plus /api/v1/ plus the method, carry Basic credentials, and two response types get
 * custom parsing. Listing cards reads a bare JSON array; deleting a card reports success without
 * reading the body.
 */
using Newtonsoft.Json;
using GarvaVia.Model;
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Text;

namespace GarvaVia.DAL.Service
{
    public class StoreboxServiceManager : BaseJsonServiceManager
    {
        protected override string CreateRequestUri(string method)
        {
            // For method cards/42 this gives CardAPIServer followed by /api/v1/cards/42.
            return Storebox.StoreboxConfigs.CardAPIServer + "/api/v1/" + method;
        }

        protected override System.Net.Http.HttpClient GetHttpClient()
        {
            string svcCredentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", "<API_USERNAME>", "<API_PASSWORD>")));

            var client = base.GetHttpClient();
            // The Basic header is set on each client the base returns, from username:password
            // encoded as UTF-8 and then Base64.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", svcCredentials);
            return client;
        }

        protected override TResponse DeserializeResponse<TResponse>(string responseString)
        {
            TResponse response = new TResponse();

            // The card list arrives as a plain array, so it is wrapped in the response with
            // Success forced true.
            if (response is GetStoreboxCreditCardsResponse)
            {
                var cardsResponse = response as GetStoreboxCreditCardsResponse;
                cardsResponse.Success = true;
                cardsResponse.Data = JsonConvert.DeserializeObject<List<StoreboxCreditCard>>(responseString);
                return response;
            }

            else if (response is DeleteStoreboxCreditCardResponse)
            {
                // The delete body is never read; Success is set to true regardless of its content.
                var deleteResponse = response as DeleteStoreboxCreditCardResponse;
                deleteResponse.Success = true;
                return response;
            }


            // All other response types fall back to the base parser.
            return base.DeserializeResponse<TResponse>(responseString);
        }

        public GetStoreboxCreditCardsResponse GetStoreboxCreditCards(string userId)
        {
            return ImplementGetResponse<GetStoreboxCreditCardsResponse>(string.Format("cards/{0}", userId));
        }

        public DeleteStoreboxCreditCardResponse DeleteStoreboxCreditCard(StoreboxCreditCard card)
        {
            // Reading Result blocks the caller until the DELETE finishes.
            var response = Invoke<DeleteStoreboxCreditCardResponse>(string.Format("cards/{0}", card.ExternalCardId), System.Net.Http.HttpMethod.Delete);
            return response.Result;
        }
    }
}

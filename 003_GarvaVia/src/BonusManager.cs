/*
 * Fetches pages of bonus transactions from the service on a worker thread and mirrors them into
 * the local BonusTransaction table, which GetBonusFromLocal reads back. Loading page 1 wipes the
 * table, so callers page upward from 1 to rebuild it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarvaVia;
using GarvaVia.DAL;
using GarvaVia.Model;

namespace GarvaVia
{
    public class BonusManager :BaseManager
    {
        public BonusManager()
        {
        }

        public async Task<GetTransactionResponse> GetBonusTransactions (int page)
        {
            // Passing DateTime.MaxValue selects a page size of 5. Since no date can exceed
            // MaxValue, every returned page is saved.
            return await GetBonusTransactions(page, DateTime.MaxValue);
        }

        public Task<GetTransactionResponse> GetBonusTransactions(int page, DateTime currentTime)
        {
            return Task.Run(() => {
                GetTransactionResponse response = ServiceManager.GetBonusTransactions(page, currentTime == DateTime.MaxValue ? 5 : 10);
                if (response.Success == true)
                {
                    if (response.Data == null)
                    {
                        response.Data = new BonusTransactions();
                    }
                    if (page == 1)
                    {
                        Repository.DeleteAll<BonusTransaction>();
                    }

                    if(response.Data.Transactions != null){
                        // If any transaction is dated after currentTime, the whole page is
                        // discarded: nothing is saved and the caller gets an empty list. With
                        // currentTime at noon, a single 13:00 entry empties a page of ten.
                        BonusTransaction laterTransaction = response.Data.Transactions.Find((b)=>b.Date > currentTime);
                        if (laterTransaction == null) {
                            Repository.Save<BonusTransaction>(response.Data.Transactions);
                        }
                        else
                        {
                            response.Data.Transactions = new List<BonusTransaction>();
                        }
                    }
                }
                return response;
            });
        }
        internal List<BonusTransaction> GetBonusFromLocal()
        {
            return Repository.GetAll<BonusTransaction>();
        }

    }
}

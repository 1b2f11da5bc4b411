using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace PelleRix
{
    /// <summary>
    /// Releases the locks taken through POST locks/{routine} with DELETE locks/{routine}
    /// {orderids}. An unlock that fails waits in the local table OrderLock until the next
    /// successful status call sends it again.
    /// </summary>
    public class OrderLockService : IOrderLockService
    {
        private const string TableName = "OrderLock";

        private readonly IApiCallManager apiCallManager;
        private readonly IBxRepository bxRepository;

        public OrderLockService(IApiCallManager apiCallManager, IBxRepository bxRepository)
        {
            this.apiCallManager = apiCallManager;
            this.bxRepository = bxRepository;
        }

        /// <summary>
        /// As async void, callers cannot await the outcome, and every exception is swallowed so
        /// none escapes.
        /// </summary>
        public async void UnlockOrders(string routine, string[] orderIds)
        {
            try
            {
                if (!await Unlock(routine, orderIds))
                {
                    // The table is created on the first failed unlock.
                    if (!bxRepository.TableExists(TableName))
                    {
                        bxRepository.CreateTable(new Dictionary<string, object> { { "routine", "" }, { "orderids", "" } }, TableName);
                    }
                    // The ids are stored as JSON array text, which later also serves as the delete
                    // key.
                    bxRepository.Insert(new Dictionary<string, object> { { "routine", routine }, { "orderids", JsonConvert.SerializeObject(orderIds) } }, TableName);
                }
            }
            catch
            {
            }
        }

        public async Task UnlockOrdersInQueue()
        {
            if (!bxRepository.TableExists(TableName))
            {
                return;
            }
            // int.MaxValue reads every queued row.
            foreach (var queued in bxRepository.GetItems(TableName, int.MaxValue, false))
            {
                var orderIds = queued.Get("orderids");
                if (await Unlock(queued.Get("routine"), JsonConvert.DeserializeObject<string[]>(orderIds)))
                {
                    // Rows are matched by the orderids text alone; a row whose unlock fails again
                    // stays for the next pass.
                    bxRepository.Delete(TableName, "orderids", orderIds);
                }
            }
        }

        private async Task<bool> Unlock(string routine, string[] orderIds)
        {
            try
            {
                var response = await apiCallManager.Delete($"locks/{routine}", "1.0", new Dictionary<string, object> { { "orderids", orderIds } });
                return response.Success;
            }
            catch (Exception)
            {
                // Any exception counts as a failed unlock, so UnlockOrders queues it.
                return false;
            }
        }
    }
}

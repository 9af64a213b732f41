/*
 * Requests the given waybills from WayBillService on a thread-pool thread.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    class RequestWayBillsRunAsync
    {
        /// <summary>
        /// Fire-and-forget entry: async void cannot be awaited, and the empty catch discards every
        /// failure of the request.
        /// </summary>
        public async void RequestWayBillsRun(IEnumerable<string> wbRegIds)
        {
            try
            {
                await RequestWayBillsAsync(wbRegIds);
            }
            catch
            {
            }
        }

        public async Task RequestWayBillsAsync(IEnumerable<string> wbRegIds)
        {
           await Task.Run(() => { WayBillService.RequestWayBills(wbRegIds); });
        }
    }
}

/*
 * Sends a device status report to the server in the background and acts on the reply. InitStatus
 * publishes SendStatus through GlobalContext so other code can trigger it. Each send gathers
 * device and session details, posts them, runs any returned commands through StatusCommandHandler
 * and, on success, unlocks queued orders. StatusFailCounter counts consecutive failed sends and
 * throttles sending after repeated failures.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelleRix
{
    public class StatusService : IStatusService
    {
        private readonly IApiCallManager apiCallManager;
        private readonly IDeviceInfo deviceInfo;
        private readonly IOrderLockService orderLockService;
        private readonly IErrorReportService errorReportService;
        /// <summary>
        /// Counts consecutive failed sends; any successful send resets it to 0.
        /// </summary>
        public int StatusFailCounter { get; set; }

        public StatusService(IApiCallManager apiCallManager, IDeviceInfo deviceInfo, IOrderLockService orderLockService, IErrorReportService errorReportService)
        {
            this.apiCallManager = apiCallManager;
            this.deviceInfo = deviceInfo;
            this.orderLockService = orderLockService;
            this.errorReportService = errorReportService;
        }

        public void InitStatus()
        {
            try
            {
                GlobalContext.Instance.SendStatus = SendStatus;
            }
            catch (System.Exception exception)
            {
                errorReportService.CaptureException(exception, null);
            }
        }

        /// <summary>
        /// Returns at once while the work runs on the thread pool, and exceptions inside are
        /// swallowed.
        /// </summary>
        public void SendStatus()
        {
            Task.Run(async () =>
            {
                bool success = false;

                try
                {
                    // Nothing is sent while the login page is on the navigation stack.
                    if (CurrentSession.Instance.NavigationStack.ContainsIgnoreCase("LoginPage"))
                    {
                        return;
                    }

                    // After more than 10 straight failures, sending continues only if the user was
                    // active in the last 5 minutes; at counter 11 with last activity 7 minutes
                    // ago, the send is skipped.
                    if (StatusFailCounter > 10)
                    {
                        if ((System.DateTime.Now - GlobalContext.Instance.LastActivityDate).TotalMinutes > 5)
                        {
                            return;
                        }
                    }

                    Dictionary<string, dynamic> data = new Dictionary<string, dynamic>
                    {
                        { "batterystatus", string.Format("{0}%", deviceInfo.BatteryLevel) },
                        { "version", deviceInfo.SWVersion },
                        { "os", deviceInfo.Version },
                        { "firmware", deviceInfo.Firmware },
                        { "ipaddresses", deviceInfo.IPAddresses },
                        { "configdate", GlobalContext.Instance.ConfigDate },
                        { "datadate", GlobalContext.Instance.DataDate },
                        { "activescreen", CurrentSession.Instance.NavigationStack }
                    };

                    var response = await this.apiCallManager.Post("status", "1.0", data, null);
                    success = response.Success;

                    var commands = response.Data?.ToDictionaryList();
                    if (response.Success && commands?.Count > 0)
                    {
                        StatusCommandHandler.Instance.RunCommands(commands);
                    }
                }
                catch
                {
                }

                // The early returns above leave the counter unchanged, so only sends that were
                // attempted move it.
                this.StatusFailCounter = success ? 0 : this.StatusFailCounter + 1;

                if (success)
                {
                    await this.orderLockService.UnlockOrdersInQueue();
                }
            });
        }
    }
}

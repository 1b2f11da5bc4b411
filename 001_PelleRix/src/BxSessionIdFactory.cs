/*
 * Logs in with credentials read from a JSON file so the current session gets a session id. Create
 * starts a login only when forced or when BxSID is blank, and shares the running login through a
 * static task so concurrent callers await the same one. GetSessionId clears that task when login
 * finishes or fails.
 */
using System;
using System.Threading.Tasks;

using Newtonsoft.Json;
using PelleRix.Exceptions;

namespace PelleRix
{
    public class BxSessionIdFactory : IBxSessionIdFactory
    {
        private readonly ILoginService loginService;
        private readonly IFileService fileService;

        public static Task SessionIdTask { get; set; }

        private readonly object lockObject = new object();

        public BxSessionIdFactory(ILoginService loginService, IFileService fileService)
        {
            this.loginService = loginService;
            this.fileService = fileService;
        }

        public async Task Create(bool forceLogin = false)
        {
            lock (lockObject)
            {
                // A login already in progress is reused rather than started again.
                if (SessionIdTask == null || SessionIdTask.IsCompleted)
                {
                    if (forceLogin || string.IsNullOrWhiteSpace(CurrentSession.Instance.LoginSettings.BxSID))
                    {
                        SessionIdTask = GetSessionId();
                    }
                }
            }

            // Null here means no login was needed, so Create returns at once.
            if (SessionIdTask != null)
            {
                await SessionIdTask;
            }
        }

        public async Task GetSessionId()
        {
            try
            {
                var fileName = "BxCredentials.json";

                if (fileService.FileExists(fileName))
                {
                    var credentials = JsonConvert.DeserializeObject<UserLoginCredentials>(fileService.ReadFile(fileName));

                    await this.loginService.Login(credentials, false);
                }
                else
                {
                    // This exception reaches every caller awaiting the shared task.
                    throw new BxException("Credentials file not found");
                }
            }
            finally
            {
                // Clearing the task lets the next Create start a fresh login.
                SessionIdTask = null;
            }
        }
    }
}

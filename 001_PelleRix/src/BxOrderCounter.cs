/*
 * Issues order numbers from an integer counter kept as JSON in a file through the file service.
 * Each call reads the counter, increments it, saves it back, and appends it to a prefix of 1000
 * plus the current user's id.
 */
using Newtonsoft.Json;
using System;

namespace PelleRix
{
    public class BxOrderCounter : IBxOrderCounter
    {
        private IFileService fileService;

        public BxOrderCounter(IFileService fileService)
        {
            this.fileService = fileService;
        }

        public string GetOrderno()
        {
            // Stays "0" when any step throws, such as the session lookup, reading, parsing or
            // saving.
            string orderNo = "0";

            try
            {
                // Prefix and counter are joined as text, not added: user id 5 and counter 41 give
                // prefix 1005, counter 42 and order number "100542".
                var prefix = 1000 + CurrentSession.Instance.LoginSettings.UserId;
                var orderCounter = GetOrderCounter();
                orderCounter++;
                // Saved before the number is built, so a failed save returns "0" rather than a
                // number that the next call would reissue.
                SaveOrderCounter(orderCounter);

                orderNo = $"{prefix}{orderCounter}";
            }
            catch (Exception)
            {
            }

            return orderNo;
        }

        public int GetOrderCounter()
        {
            int orderCounter = 0;

            var fileName = "BxOrderCounter.json";

            // With no file the counter starts at 0, so the first order number ends in 1.
            if (fileService.FileExists(fileName))
            {
                orderCounter = JsonConvert.DeserializeObject<int>(fileService.ReadFile(fileName));
            }

            return orderCounter;
        }

        public void SaveOrderCounter(int orderCounter)
        {
            var fileName = "BxOrderCounter.json";

            var credentialsContent = JsonConvert.SerializeObject(orderCounter);
            fileService.WriteFile(fileName, credentialsContent);
        }
    }
}

using System.Threading.Tasks;

namespace PelleRix
{
    public enum AcousticMessageType
    {
        Information,
        Warning,
        Error,
    }

    /// <summary>
    /// Sounds a message for staff who are not watching the screen. Instance is set when the app
    /// starts.
    /// </summary>
    public class AcousticMessageService
    {
        public static AcousticMessageService Instance { get; set; }

        private readonly IDialogService dialogService;

        public AcousticMessageService(IDialogService dialogService)
        {
            this.dialogService = dialogService;
        }

        public Task ShowMessageAsync(AcousticMessageType type)
        {
            if (type != AcousticMessageType.Information)
            {
                dialogService.PlayNotificationSound();
            }
            return Task.CompletedTask;
        }
    }
}

/*
 * Prism platform setup that maps five service interfaces to their Android implementations in the
 * container.
 */
using Prism;
using Prism.Ioc;

namespace PelleRix.Droid
{
    public class AndroidPlatformInitializer : IPlatformInitializer
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Register rather than RegisterSingleton, so each resolve yields a new instance.
            containerRegistry.Register<IDeviceInfo, DeviceInfo_Android>();
            containerRegistry.Register<IDialogService, DialogService_Android>();
            containerRegistry.Register<IFileService, FileService_Android>();
            containerRegistry.Register<IKeyboardService, KeyboardService_Android>();
            containerRegistry.Register<IToastService, ToastService_Android>();
        }
    }
}

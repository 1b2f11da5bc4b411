using System;
using System.Threading.Tasks;

namespace PelleRix
{
    /// <summary>
    /// The device's serial, opening links, and running work on the UI thread.
    /// </summary>
    public interface IDeviceService
    {
        string GetSerialno();
        Task OpenUri(Uri uri);
        void RunOnMainThread(Action action);
    }
}

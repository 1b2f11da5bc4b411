/*
 * Runs a callback repeatedly at a fixed interval through Xamarin.Forms' Device.StartTimer until
 * Stop cancels it.
 */
using System;
using System.Threading;
using Xamarin.Forms;

namespace PelleRix
{
    public class StoppableTimer
    {
        private readonly TimeSpan timeSpan;
        private readonly Action callback;
        private CancellationTokenSource cancellationTokenSource;

        public StoppableTimer(TimeSpan timeSpan, Action callback)
        {
            this.timeSpan = timeSpan;
            this.callback = callback;
            this.cancellationTokenSource = new CancellationTokenSource();
        }

        public void Start()
        {
            // Each started timer keeps the token source that was current at Start, so a later Stop
            // still cancels it after the field is replaced.
            var cts = this.cancellationTokenSource;

            Device.StartTimer(this.timeSpan, () =>
            {
                if (cts.IsCancellationRequested)
                {
                    return false;
                }

                this.callback?.Invoke();

                return true;
            });
        }

        public void Stop()
        {
            // A fresh source is swapped in before the old one is cancelled, so Start works again
            // afterwards; a running timer ends at its next tick without invoking the callback.
            Interlocked.Exchange(ref cancellationTokenSource, new CancellationTokenSource()).Cancel();
        }
    }
}

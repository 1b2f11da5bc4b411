using System;

namespace PelleRix
{
    /// <summary>
    /// The clock, and a stopwatch started by SetStartTime and read by GetTimeDifference.
    /// </summary>
    public interface ITimeService
    {
        DateTime StartTime { get; set; }
        DateTime GetCurrentTime();
        DateTime GetCurrentUtcTime();
        TimeSpan GetTimeDifference();
        void SetStartTime();
    }
}

/*
 * Supplies the current local and UTC times and measures elapsed local time since a recorded start.
 */
using System;

namespace PelleRix
{
    public class TimeService : ITimeService
    {
        /// <summary>
        /// DateTime.MinValue marks that no start time has been recorded.
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;

        public DateTime StartTime
        {
            get => _startTime;
            set => _startTime = value;
        }

        public DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        public DateTime GetCurrentUtcTime()
        {
            return DateTime.UtcNow;
        }

        /// <summary>
        /// Returns zero until SetStartTime runs, and otherwise local now minus the start: started
        /// at 10:00 and asked at 10:05, it gives 5 minutes.
        /// </summary>
        public TimeSpan GetTimeDifference()
        {
            if (StartTime == DateTime.MinValue)
            {
                return TimeSpan.Zero;
            }
            else
            {
                return DateTime.Now - StartTime;
            }
        }

        public void SetStartTime()
        {
            StartTime = DateTime.Now;
        }
    }
}

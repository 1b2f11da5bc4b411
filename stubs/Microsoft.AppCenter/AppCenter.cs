// Stand-in for App Center (a crash-report and analytics service): Start starts nothing,
// TrackError records nothing, and no error report is ever sent.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services) { }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics { }
}

namespace Microsoft.AppCenter.Crashes
{
    public delegate void SendingErrorReportEventHandler(object sender, SendingErrorReportEventArgs e);

    public static class Crashes
    {
        /// <summary>
        /// Handlers are dropped; App Center raises this before sending each report.
        /// </summary>
        public static event SendingErrorReportEventHandler SendingErrorReport { add { } remove { } }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null) { }
    }

    public class SendingErrorReportEventArgs : EventArgs
    {
        public ErrorReport Report { get; }
    }

    public class ErrorReport
    {
        public string StackTrace { get; }
        public AndroidErrorDetails AndroidDetails { get; }
        public AppleErrorDetails AppleDetails { get; }
    }

    public class AndroidErrorDetails
    {
        public string StackTrace { get; }
    }

    public class AppleErrorDetails
    {
        public string ExceptionReason { get; }
    }
}

/*
 * Sends errors and messages to Sentry, and exceptions also to App Center Crashes, through static
 * methods that the instance members wrap. Each reporting method swallows its own failures, so a
 * problem while reporting does not reach the caller.
 */
using System;
using System.Collections.Generic;

using PelleRix.Exceptions;
using Microsoft.AppCenter.Crashes;
using Sentry;
using Xamarin.Forms;

namespace PelleRix
{
    public class ErrorReportService : IErrorReportService
    {
        public void CaptureException(Exception exception, IDictionary<string, object> extra = null)
        {
            ReportException(exception, extra);
        }

        public void CaptureMessage(string message, IDictionary<string, object> extra = null)
        {
            ReportMessage(message, extra);
        }

        public static void ReportMessage(String message, IDictionary<string, object> extra = null)
        {
            try
            {
                SentryEvent sentryEvent = new SentryEvent()
                {
                    Message = message,
                    Level = SentryLevel.Error
                };
                // A fingerprint derived from the message text groups events with the same message
                // into one Sentry issue.
                sentryEvent.SetFingerprint(new List<String> { message.GetMd5Hash() });
                if (extra != null && extra.Count > 0)
                {
                    // Extras are attached only when the dictionary has entries; null or empty adds
                    // nothing.
                    sentryEvent.SetExtras(extra);
                }
                SentrySdk.CaptureEvent(sentryEvent);
            }
            catch
            {
            }
        }

        public static void ReportException(Exception exception, IDictionary<string, object> extra = null)
        {
            try
            {
                // BxException instances are not reported to either service.
                if (exception is BxException)
                {
                    return;
                }

                SentryEvent sentryEvent = new SentryEvent(exception);
                if(extra != null && extra.Count > 0)
                {
                    sentryEvent.SetExtras(extra);
                }
                SentrySdk.CaptureEvent(sentryEvent);

                // Runs after the Sentry capture, so if that capture throws, the catch skips this
                // call as well.
                Crashes.TrackError(exception);
            }
            catch
            {
            }
        }
    }
}

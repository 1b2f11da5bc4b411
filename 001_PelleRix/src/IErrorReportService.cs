/*
 * Declares how to report either a text message or an exception, each with optional extra key-value
 * data.
 */
using System;
using System.Collections.Generic;

namespace PelleRix
{
    public interface IErrorReportService
    {
        void CaptureMessage(string message, IDictionary<string, object> extra = null);
        void CaptureException(Exception exception, IDictionary<string, object> extra = null);
    }
}
